using System;
using UnityEngine;

/// <summary>
/// Holds what can be put on a car: the paints of each vehicle, the rim models and the paints of each rim model.
/// </summary>
public class CarCustomization : MonoBehaviour
{
    public static CarCustomization instance;

    public MaterialArray[] vehicleMaterials;

    public GameObject[] rims;

    public MaterialArray[] rimMaterials;

    void Awake()
    {
        instance = this;
    }
}

[Serializable]
public class MaterialArray
{
    public Material[] materialArray;
}
