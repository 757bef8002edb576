using UnityEngine;

/// <summary>
/// Holds values only. This class has no behaviour of its own.
/// </summary>
public class EnemyStats : MonoBehaviour {

    public float Worth; // Cuando se muera, dar X cantidad de Recursos.

    public float MoveMod;

}
