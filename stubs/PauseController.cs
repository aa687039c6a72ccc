// Stand-in for the pause-controller library (EleckTek.PauseController, namespace PauseControllerDLL).
using UnityEngine;

namespace EleckTek
{
	public class PauseController : MonoBehaviour
	{
		// Whether the pause protocol is shown.
		public bool paused;

		public void ActivatePauseProtocol()
		{
			paused = true;
		}

		public void DeactivatePauseProtocol()
		{
			paused = false;
		}
	}
}

namespace PauseControllerDLL
{
	// The game only imports this namespace.
	internal static class Imported
	{
	}
}
