/*
 * Spawns copies of the AI vehicle prefab at aiVehicle's starting pose, one every five seconds:
 * Start records the pose, Wait gates Update through canSpawn, and the component on "AI System" is
 * removed once the count passes 19.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class spawnAIVehic : MonoBehaviour
{
    private int spawnedVehicles;
    public Transform aiVehicle;
    public Transform aiVehiclePrefab;
    private Vector3 aiSpawnPos;
    private Quaternion aiSpawnRot;
    private bool canSpawn;

    public spawnAIVehic()
    {
        // Counting starts at 1, so 19 spawns bring it to 20 and trigger the removal in Update.
        spawnedVehicles = 1;
    }

    public virtual void Start()
    {
        aiSpawnPos = aiVehicle.position;
        aiSpawnRot = aiVehicle.rotation;
        StartCoroutine(Wait(5));
    }

    public virtual void Update()
    {
        if ((spawnedVehicles <= 20) && canSpawn)
        {
            UnityEngine.Object.Instantiate(aiVehiclePrefab, aiSpawnPos, aiSpawnRot);
            spawnedVehicles++;
            StartCoroutine(Wait(5));
        }
        if (spawnedVehicles > 19)
            UnityEngine.Object.Destroy(GameObject.Find("AI System").GetComponent(typeof(spawnAIVehic)));
    }

    public virtual IEnumerator Wait(float time)
    {
        // StartCoroutine runs up to the first yield at once, so canSpawn is already false on the
        // next frame and no second spawn slips in.
        canSpawn = false;
        yield return new WaitForSeconds(time);
        canSpawn = true;
    }
}
