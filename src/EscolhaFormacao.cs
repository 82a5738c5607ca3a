using UnityEngine;

/// <summary>
/// Sits on the half-time panel and holds the line-up picked there.
/// </summary>
public class EscolhaFormacao : MonoBehaviour
{
	public string pLeftInstanciar;
	public string pRigthtInstanciar;
	public string goleiroInstanciar;

	/// <summary>
	/// Saves the pick under the PlayerPrefs keys that InstaciarFormacao.LoadPrefabs reads. A part
	/// left unpicked keeps the choice already saved.
	/// </summary>
	public void Selecionado()
	{
		Salvar("pLeftInstanciar", pLeftInstanciar);
		Salvar("pRigthtInstanciar", pRigthtInstanciar);
		Salvar("goleiroInstanciar", goleiroInstanciar);
	}

	void Salvar(string chave, string valor)
	{
		if (!string.IsNullOrEmpty(valor))
		{
			PlayerPrefs.SetString(chave, valor);
		}
	}
}
