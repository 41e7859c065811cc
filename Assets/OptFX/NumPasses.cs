using UnityEngine;

namespace OptFX{
	[AddComponentMenu("OptFX/DOFBlur")]
	
	public enum NumPasses {
		One,
		Two
	}
}
