using UnityEngine;

namespace Player
{
	/// <summary>Prefabs more than one scene holds, built as plain objects (no art).</summary>
	public static class Prefabs
	{
		static readonly Color[] palette =
		{
			new Color(0.8f, 0.1f, 0.1f), new Color(0.1f, 0.3f, 0.8f), new Color(0.9f, 0.8f, 0.2f), new Color(0.2f, 0.6f, 0.3f)
		};

		/// <summary>
		/// A car: the car component, a Traffic driver and one model child a CARS name, each with
		/// a box collider and a renderer of four materials whose first is the paint.
		/// </summary>
		public static GameObject Car(string name = "Car")
		{
			GameObject root = Kit.Obj(name);
			car c = root.AddComponent<car>();
			Traffic traffic = root.AddComponent<Traffic>();
			c.trafficScript = traffic;
			traffic.carSystem = c;
			for (int i = 0; i < c.carsProperties.Length; i++)
			{
				GameObject model = Kit.Obj(((CARS)i).ToString(), root.transform);
				BoxCollider box = model.AddComponent<BoxCollider>();
				box.size = new Vector3(0.12f, 0.1f, 0.25f);
				model.AddComponent<MeshRenderer>().sharedMaterials = new[]
				{
					new Material(new Shader("paint")), new Material(new Shader("glass")), new Material(new Shader("lights")), new Material(new Shader("trim"))
				};
				c.carsProperties[i].carColors = palette;
				c.carsProperties[i].alternateMaterialIndex = new[] { 0 };
			}
			c.CarSetup();
			Kit.Placeholders(c);
			return root;
		}
	}
}
