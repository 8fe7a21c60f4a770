// Stand-in for lib_cg, the native renderer's colour, material and camera types, which are not
// rebuilt here. Only what MaterialViewer calls is kept: Material with its four colours and
// shininess, and the camera with AddZoom and a turn, reached through function pointers.
using System;
using System.Runtime.InteropServices;

namespace lib_cg
{
	[StructLayout(LayoutKind.Sequential)]
	public struct Color4f
	{
		public float R;
		public float G;
		public float B;
		public float A;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Material
	{
		public Color4f Ambient;
		public Color4f Diffuse;
		public Color4f Specular;
		public Color4f Emission;
		public float Shininess;
	}

	public unsafe delegate void Camera_fn(Camera* camera, float a, float b);

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct Camera
	{
		/// <summary>Camera_fn(camera, amount, nearest): moves along the line of sight.</summary>
		public IntPtr AddZoom;
		/// <summary>Camera_fn(camera, yaw, pitch): turns about the target, in degrees.</summary>
		public IntPtr Rotate;
		public float Distance;
		public float Yaw;
		public float Pitch;

		static readonly Camera_fn s_AddZoom = DoAddZoom;
		static readonly Camera_fn s_Rotate = DoRotate;

		public static void Init(Camera* camera, float distance)
		{
			camera->AddZoom = Marshal.GetFunctionPointerForDelegate(s_AddZoom);
			camera->Rotate = Marshal.GetFunctionPointerForDelegate(s_Rotate);
			camera->Distance = distance;
			camera->Yaw = 0.0f;
			camera->Pitch = 0.0f;
		}

		static void DoAddZoom(Camera* camera, float amount, float nearest)
		{
			camera->Distance = Math.Max(nearest, camera->Distance + amount);
		}

		static void DoRotate(Camera* camera, float yaw, float pitch)
		{
			camera->Yaw = (camera->Yaw + yaw) % 360.0f;
			camera->Pitch = Math.Min(90.0f, Math.Max(-90.0f, camera->Pitch + pitch));
		}
	}
}
