using UnityEngine;

/// <summary>
/// The left paddle's control script. InstaciarFormacaoOnline turns it off on the paddles it places.
/// </summary>
public class PalhetaL : MonoBehaviour
{
}
