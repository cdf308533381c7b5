// Stand-ins for the Unity assets that the scripts name: Lean Localization (keeps and prints the current
// language), Master Audio and the post-processing stack (the namespace and the type, nothing more).
using UnityEngine;

namespace Lean
{
	public class LeanLocalization : MonoBehaviour
	{
		public string CurrentLanguage;

		public void SetLanguage(string newLanguage)
		{
			if (CurrentLanguage != newLanguage) Engine.Say("language " + newLanguage);
			CurrentLanguage = newLanguage;
		}
	}
}

namespace DarkTonic.MasterAudio
{
	public class MasterAudio : MonoBehaviour { }
}

namespace UnityEngine.PostProcessing
{
	public class PostProcessingBehaviour : MonoBehaviour { }
}
