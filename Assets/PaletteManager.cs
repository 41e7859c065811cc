/*
 * Drives the scene's colours and lighting from per-location palettes. Awake reads static mode
 * flags once to enable VHS and grayscale effects on the GUI camera, applies day or night lighting
 * and emission, and picks the sun's start and end angles from the start location. Each Update
 * blends every shared material from the start location's palette toward the end location's, or
 * toward the secondary location while the player car is on a branch. The blend factor comes either
 * from time over dayLength or from road progress. Derived colours are then copied to the
 * transparent material, camera background and scenic-mode fog.
 */
using System;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityScript.Lang;

/// <summary>
/// Colour arrays are parallel to the manager's material arrays by index, and entries are looked up
/// by casting LOCATIONS to int, so array order must follow the enum values.
/// </summary>
[Serializable]
public class LOCATIONSCOLORS{
	public LOCATIONS locationName;
	public Color[]mainColors;
	public Color[]secondaryColors;
	public Color[]alternateColors;
	public Material seaMaterial;
	
}

[Serializable]
public class SUNANGLES{
	public Vector3 startSunAngle;
	public Vector3 endSunAngle;
}

[Serializable]
public class PaletteManager : MonoBehaviour {
	
	public DecorationsGenerator decGen;
	public RoadGenerator roadGen;
	public float dayLength= 120;
	public Material [] mainMaterials;
	public Material [] secondaryMaterials;
	public Material [] alternateMaterials;
	public Material transparentMaterial;
	public Material carLightsMaterial;
	public int cameraColorIndex = 3;
	public int transparentMaterialIndex = 1;
	public Material carStopsMaterial;
	public Color carStopsColor;
	public Material carWindowsMaterial;
	public Color carWindowsColor;
	public int emittiveMatIndex = 3;
	public Texture nightWindowTexture;
	public Color nightShadowColor;
	public Color dayShadowColor;
	public Color nightSunColor;
	public Light sun;
	public static bool isNightTime;
	public static bool blackWhiteMode;
	public static bool _1978Mode;

	public FastBloom bloom;
	public GameObject guiCamera;
	private UnityScript.Lang.Array startColor = new UnityScript.Lang.Array();
	private Material originalSeaMat;
	private GameObject sea;
	public LOCATIONSCOLORS[] locationsColors = new LOCATIONSCOLORS[6];
	
	public SUNANGLES[] sunAnglesPerLevel;
		
	private Vector3 startSunAngle;
	private Vector3 endSunAngle;

	private bool relativeLerp;
	public bool distanceBased; 
	
	public void Awake()
	{
		// With fisheye fixed to true, the 1978 modes enable only fisheye VHS components, while
		// black-and-white alone enables only the non-fisheye ones.
		var fisheye = true;
		if (GameClass.scenicMode)
			RenderSettings.fog = true;
		if (blackWhiteMode && !_1978Mode)
		{
			var vhss = guiCamera.GetComponents(typeof(postVHSPro));
			for (int i=0; i<vhss.Length;++i)
			{
				var vhs = (postVHSPro)vhss[i];
				if (!vhs.fisheyeOn)
					vhs.enabled = true;
				else 
					continue;
			}
			var grayscale = (Grayscale)guiCamera.GetComponent(typeof(Grayscale));
			grayscale.enabled = true;
		}

		if (_1978Mode && !blackWhiteMode)
		{
			var vhss = guiCamera.GetComponents(typeof(postVHSPro));
			for (int i=0; i<vhss.Length;++i)
			{
				var vhs = (postVHSPro)vhss[i];
				if (vhs.fisheyeOn == fisheye)
					vhs.enabled = true;
				else 
					continue;
			}
		}
		if (_1978Mode && blackWhiteMode)
		{
			var vhss = guiCamera.GetComponents(typeof(postVHSPro));
			for (int i=0; i<vhss.Length;++i)
			{
				var vhs = (postVHSPro)vhss[i];
				if (vhs.fisheyeOn == fisheye)
					vhs.enabled = true;
				else 
					continue;
			}
			var grayscale = (Grayscale)guiCamera.GetComponent(typeof(Grayscale));
			grayscale.enabled = true;
		}

		if (isNightTime)
		{
			RenderSettings.ambientLight = nightShadowColor;
			bloom.enabled = true;
			sun.color = nightSunColor;
			sun.shadows = LightShadows.None;
			// At night the emissive main material glows in the car light colour with the window
			// texture; Update reapplies the colour each frame.
			mainMaterials[emittiveMatIndex].SetColor("_EmissionColor",carLightsMaterial.color);
			mainMaterials[emittiveMatIndex].SetTexture("_EmissionMap",nightWindowTexture);
			carLightsMaterial.SetColor ("_EmissionColor",carLightsMaterial.color);
			carLightsMaterial.EnableKeyword("_EMISSION");
			carStopsMaterial.SetColor ("_EmissionColor",carStopsColor);
			carStopsMaterial.EnableKeyword("_EMISSION");
			carWindowsMaterial.SetColor("_EmissionColor",carWindowsColor);
			carWindowsMaterial.EnableKeyword("_EMISSION");
		}
		else
		{
			RenderSettings.ambientLight = dayShadowColor;
			// Day mode re-enables the sun; night mode leaves its enabled state unchanged and only
			// recolours it and removes shadows.
			sun.enabled = true;
			bloom.enabled = false;
			mainMaterials[emittiveMatIndex].SetColor("_EmissionColor",Color.black);
			mainMaterials[emittiveMatIndex].SetTexture("_EmissionMap",null);
			carLightsMaterial.SetColor ("_EmissionColor",Color.black);
			carStopsMaterial.SetColor ("_EmissionColor",Color.black);
			carWindowsMaterial.SetColor ("_EmissionColor",Color.black);
		}			
		// Rome maps to 0, Civitavecchia or Bracciano to 1, Piombino or Siena to 2, and any other
		// location keeps 0, so sunAnglesPerLevel needs at least three entries.
		var index = 0;
		if (MissionManager.startLocation==LOCATIONS.Rome_l0)
			index = 0;	
		else if (MissionManager.startLocation==LOCATIONS.Civitavecchia_l1||MissionManager.startLocation==LOCATIONS.Bracciano_l2)
			index = 1;
		else if (MissionManager.startLocation==LOCATIONS.Piombino_l3||MissionManager.startLocation==LOCATIONS.Siena_l4)
			index = 2;
		startSunAngle = sunAnglesPerLevel[index].startSunAngle;
		endSunAngle = sunAnglesPerLevel[index].endSunAngle;
		
	}
	
	// Use this for initialization
	public void Start () {
		sea = GameObject.Find("SEA");
		// The sea object is optional; when found it takes the sea material of the start location.
		if (sea)
			sea.GetComponent<Renderer>().sharedMaterial = locationsColors[(int)decGen.startLocation].seaMaterial;
	}
	
	// Update is called once per frame
	public  void Update () {
		if (roadGen.playerCar.onBranch)
		{
			// Once set, UpdateColors blends from each material's current colour instead of from
			// the start palette.
			relativeLerp = true;
			PaletteAssign(decGen.startLocation,decGen.secondaryLocation);
		}
		else
			PaletteAssign(decGen.startLocation,decGen.endLocation);
		
		transparentMaterial.color = secondaryMaterials[transparentMaterialIndex].color;
		
		// cameraColorIndex and transparentMaterialIndex must be valid indices into
		// secondaryMaterials.
		Camera.main.backgroundColor = secondaryMaterials[cameraColorIndex].color;
		if (GameClass.scenicMode)
		{
			if (isNightTime)
			{
				Camera.main.backgroundColor = nightSunColor;
				RenderSettings.fogColor = nightSunColor;
			}
			else
				RenderSettings.fogColor = secondaryMaterials[cameraColorIndex].color;
		}
		if (isNightTime)
			mainMaterials[emittiveMatIndex].SetColor("_EmissionColor", carLightsMaterial.color);
	}
	
	
	public void PaletteAssign(LOCATIONS startLocation, LOCATIONS endLocation)
	{	
		// Time mode: e.g. dayLength 120 and 60 s since load gives 0.5; sunPercentage stays 0 in
		// this mode, so the sun stays at its start angle.
		var percentage = Time.timeSinceLevelLoad/dayLength;
		var sunPercentage = 0.0f;
		if (distanceBased)
			if (roadGen.playerCar.onBranch)
			{
				// Branch example: forkPosition 0.6 and branch progress 0.5 give a colour factor of
				// 0.4*0.5/5 = 0.04, applied each frame as a step from the current colour, while
				// the sun continues from the fork to 0.6+0.2 = 0.8.
				percentage = ((1-roadGen.forkPosition)*roadGen.GetTrafficPosition(true,roadGen.secondary_road_length))/5;
				sunPercentage = roadGen.forkPosition + (1-roadGen.forkPosition)*roadGen.GetTrafficPosition(true,roadGen.secondary_road_length);
			}
			else
			{
				sunPercentage = roadGen.GetTrafficPosition(true,roadGen.primary_road_length);
				percentage = sunPercentage;
			}
		UpdateColors(mainMaterials,locationsColors[(int)startLocation].mainColors,locationsColors[(int)endLocation].mainColors,percentage);
		UpdateColors(secondaryMaterials,locationsColors[(int)startLocation].secondaryColors,locationsColors[(int)endLocation].secondaryColors,percentage);
		UpdateColors(alternateMaterials,locationsColors[(int)startLocation].alternateColors,locationsColors[(int)endLocation].alternateColors,percentage);
		
		// The sun is only rotated when MissionManager.challenge is non-zero.
		if (MissionManager.challenge != 0)
			sun.transform.rotation = Quaternion.Slerp(Quaternion.Euler(startSunAngle),Quaternion.Euler(endSunAngle),sunPercentage);
		
	}
	
	
	
	public void UpdateColors(Material[] materials, Color[] startColors, Color[] endColors, float percentage)
	{
		for (int i=0; i<materials.Length;++i)
		{
			// If either palette is shorter than the material array, no material is changed at all,
			// because the check fails on the first pass.
			if (materials.Length>startColors.Length||materials.Length>endColors.Length)
				return;
			if (relativeLerp)
				materials[i].color = Color.Lerp(materials[i].color,endColors[i],percentage);
			else
				materials[i].color = Color.Lerp(startColors[i],endColors[i],percentage);
		}
	}
	
	public  void Main () {
	}
}
