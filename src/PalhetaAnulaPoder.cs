using UnityEngine;

/// <summary>
/// The ice paddle's power: it lays an ice layer (tagged cm) on the puck, which Game ends at half
/// time.
/// </summary>
public class PalhetaAnulaPoder : MonoBehaviour
{
	/// <summary>
	/// Ends the power on the object with that tag: the ice layer lying on it as its child is
	/// destroyed.
	/// </summary>
	public void DesabilitaPalhetas(string tag)
	{
		GameObject alvo = GameObject.FindGameObjectWithTag(tag);
		GameObject camadaGelo = GameObject.FindGameObjectWithTag("cm");
		if (camadaGelo != null && camadaGelo.transform.parent == alvo.transform)
		{
			Destroy(camadaGelo);
		}
	}
}
