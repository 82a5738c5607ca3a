using UnityEngine;

/// <summary>
/// The right paddle's control script. InstaciarFormacaoOnline turns it off on the paddles it places.
/// </summary>
public class PalhetaR : MonoBehaviour
{
}
