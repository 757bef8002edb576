/*
 * Holds a float health value: ColisionArado lowers it and Death checks it against zero.
 */
using UnityEngine;

public class Health : MonoBehaviour {
    public float health;
 }
