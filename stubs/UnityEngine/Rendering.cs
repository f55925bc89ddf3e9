// Stand-in for the engine's renderer side: renderers, materials, meshes, cameras (a real
// perspective projection) and particle emitters. Nothing is drawn.
using System;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;

		public Vector2 mainTextureOffset;
	}

	public class Mesh : Object
	{
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Renderer : Component
	{
		public bool enabled = true;

		public Material sharedMaterial = new Material();

		Material instance;

		/// <summary>Like the engine, the first use gives this renderer its own copy.</summary>
		public Material material
		{
			get
			{
				if (instance == null)
				{
					instance = new Material { name = sharedMaterial.name, color = sharedMaterial.color, mainTextureOffset = sharedMaterial.mainTextureOffset };
				}
				return instance;
			}
			set { instance = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		public float farClipPlane = 1000f;

		/// <summary>Pixels from the bottom-left, z the distance in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float f = 1f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);
			float aspect = (float)Screen.width / Screen.height;
			float nx = local.z == 0f ? 0f : local.x * f / aspect / local.z;
			float ny = local.z == 0f ? 0f : local.y * f / local.z;
			return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, local.z);
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}
}
