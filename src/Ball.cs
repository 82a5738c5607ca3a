using UnityEngine;

/// <summary>
/// The puck. Game makes its sprite blink from 56 to 60 seconds to warn of the half-time line-up.
/// </summary>
public class Ball : MonoBehaviour
{
	/// <summary>
	/// Called every frame of the warning: the sprite's alpha goes down and up again, faster for a
	/// higher velocidade.
	/// </summary>
	public void ColocaAlfa(int velocidade)
	{
		Alfa(Mathf.PingPong(Time.time * velocidade, 1f));
	}

	/// <summary>
	/// Makes the sprite fully opaque again.
	/// </summary>
	public void TiraAlfa()
	{
		Alfa(1f);
	}

	void Alfa(float alfa)
	{
		SpriteRenderer sprite = GetComponent<SpriteRenderer>();
		Color cor = sprite.color;
		cor.a = alfa;
		sprite.color = cor;
	}
}
