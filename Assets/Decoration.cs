/*
 * Sets up one placed scenery object. Initialize checks its Inspector ranges and picks a texture or
 * alternate material, either at random on first use or from a supplied value. It then swaps in a
 * pooled material and switches on a child light at night. Billboards are turned to face the main
 * camera, and Update keeps them turned in scenic mode; otherwise it disables the component. Most
 * placement fields, such as rarity limits, rows and distances, are not read here.
 */
using System;
using UnityEngine;
[Serializable]
public class Decoration : MonoBehaviour
{
    public DECORATIONTYPES decorationType;
    public TERRAINTYPES terrainType;
    public bool unique;
    /// <summary>
    /// Both components must lie in 0..0.75, or Initialize logs an error; the constructor sets the
    /// default (0, 0.75).
    /// </summary>
    public Vector2 distanceFromStart;
    public float distanceFromRoadCenter;
    public Renderer[] decorationMeshes;
    public Texture2D[] decorationTextures;
    public int alternateColorMeshIndex;
    public Material[] alternateColorMaterials;
    public bool randomRotation;
    public float randomSize;
    /// <summary>
    /// Must lie in 0..1, or Initialize logs an error.
    /// </summary>
    public float rarity;
    public int series;
    public Decoration[] serieVariant;
    public int rowSpawnMin;
    public float rowSpawnMax = float.PositiveInfinity;
    public bool avoidGrid;
    public RoadBlock assignedToRoadblock;
    public string pointOfInterest = string.Empty;
    private Transform billTransform;
    private bool initialized;
    /// <summary>
    /// Only sets the field default; Unity serialization can replace it with Inspector values.
    /// </summary>
    public Decoration()
    {
        distanceFromStart = new Vector2(0f, 0.75f);
    }
    /// <summary>
    /// When firstTime is false, randomValue must be in [0, 1); for example, 0.6 with 5 textures
    /// picks index 3, and 1 would index one past the end.
    /// </summary>
    public void Initialize(bool firstTime, float randomValue)
    {
        if (distanceFromStart.x > 0.75f || distanceFromStart.x < 0f || distanceFromStart.y > 0.75f || distanceFromStart.y < 0f)
        {
            Debug.LogError(gameObject.name + " road distance needs to be between 0 and 0.75");
        }
        if (rarity > 1f || rarity < 0f)
        {
            Debug.LogError(gameObject.name + " rarity needs to be between 0 and 1");
        }
        if (decorationType == DECORATIONTYPES.is2D)
        {
            Texture2D texture;
            if (firstTime == true)
            {
                texture = decorationTextures[UnityEngine.Random.Range(0, decorationTextures.Length)];
            }
            else
            {
                texture = decorationTextures[Mathf.FloorToInt(randomValue * decorationTextures.Length)];
            }
            // 2D decorations render through mesh 0, and billboards through mesh 1.
            Renderer decorationRenderer = decorationMeshes[0].GetComponent<Renderer>();
            decorationRenderer.sharedMaterial = MaterialPool.getMaterial(texture, decorationRenderer.sharedMaterial, false);
        }
        if (decorationType == DECORATIONTYPES.isBillboard)

        {
            Texture2D texture;
            if (firstTime == true)
            {
                texture = decorationTextures[UnityEngine.Random.Range(0, decorationTextures.Length)];
            }
            else
            {
                texture = decorationTextures[Mathf.FloorToInt(randomValue * decorationTextures.Length)];
            }
            Renderer decorationRenderer = decorationMeshes[1].GetComponent<Renderer>();
            // The pool flag is true only in scenic mode during the day.
            decorationRenderer.sharedMaterial = MaterialPool.getMaterial(texture, decorationRenderer.sharedMaterial, GameClass.scenicMode && !PaletteManager.isNightTime);
            // The parent of mesh 1 is the transform rotated to face the camera, both here and in
            // Update.
            billTransform = decorationMeshes[1].transform.parent;
            billTransform.rotation = Camera.main.transform.rotation;
        }
        if (alternateColorMaterials.Length > 0)
        {
            if (firstTime == true)
            {
                decorationMeshes[alternateColorMeshIndex].material = alternateColorMaterials[UnityEngine.Random.Range(0, alternateColorMaterials.Length)];
            }
            else
            {
                decorationMeshes[alternateColorMeshIndex].material = alternateColorMaterials[Mathf.FloorToInt(randomValue * alternateColorMaterials.Length)];
            }
        }
        // Only the first Light found among the children is switched on, and nothing here turns it
        // off.
        if (PaletteManager.isNightTime)
        {
            Light light = GetComponentInChildren<Light>();
            if (light != null)
            {
                light.enabled = true;
            }
        }
        // Update does nothing until this is set, so Initialize must run first.
        initialized = true;
    }

    public void Update()
    {
        if (initialized)
        {
            // When scenic mode is off or there is no billboard, the component disables itself and
            // is not re-enabled here.
            if (GameClass.scenicMode && billTransform)
            {
                billTransform.rotation = Camera.main.transform.rotation;
            }
            else
            {
                enabled = false;
            }
        }
    }
}
