/*
 * Applies the player's saved customization to this car: it reads the current vehicle ID from
 * stored preferences, then sets the body paint and, when saved, the rim mesh and rim paint. The
 * meshes and materials come from the shared CarCustomization instance, indexed by the stored
 * numbers.
 */
using UnityEngine;

public class CustomizedPlayerCar : MonoBehaviour {

    public GameObject[] rims;
    public GameObject body;
    
    public void SetPlayerVehicleCustomization()
    {
        int  vehicleID = PlayerPrefsHelper.GetInt("currentVehicle");
        SetPurchasedPaint();

        // Keys are built per vehicle, so vehicle 3 checks "vehicleRims3". Paint above is applied
        // even when neither rim key exists.
        if(PlayerPrefs.HasKey("vehicleRims"+vehicleID))
        {
            SetPurchasedRims();
        }

        if(PlayerPrefs.HasKey("vehicleRimPaint"+vehicleID))
        {
            SetPurchasedRimPaint();
        }
    }
    
    private void SetPurchasedPaint()
    {
        int  vehicleID = PlayerPrefsHelper.GetInt("currentVehicle");
        MeshRenderer renderer = body.GetComponent<MeshRenderer>();
        renderer.material = CarCustomization.instance.vehicleMaterials[vehicleID].materialArray[PlayerPrefsHelper.GetInt("vehiclePaint"+vehicleID)];
    }
    private void SetPurchasedRims()
    {
        int vehicleID = PlayerPrefsHelper.GetInt("currentVehicle");
        int currentRim = PlayerPrefsHelper.GetInt("vehicleRims"+vehicleID);
        foreach (GameObject rim in rims)
        {
            // Every rim takes the mesh of the same chosen rim model, so all wheels match.
            rim.GetComponent<MeshFilter>().mesh = CarCustomization.instance.rims[currentRim].GetComponent<MeshFilter>().sharedMesh;
        }
    }
    private void SetPurchasedRimPaint()
    {
        int  vehicleID = PlayerPrefsHelper.GetInt("currentVehicle");
        foreach (GameObject rim in rims)
        {
            Renderer renderer = rim.GetComponent<Renderer>();
        // The saved rim style picks the material set and the saved rim paint picks the material
        // inside it.
        renderer.material = CarCustomization.instance.rimMaterials[PlayerPrefsHelper.GetInt("vehicleRims"+vehicleID)].materialArray[PlayerPrefsHelper.GetInt("vehicleRimPaint"+vehicleID)];
        }
    }
    
    
}
