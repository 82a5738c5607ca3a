using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one global world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormacaoTests
{
	/// <summary>
	/// The spawned formation as "name parent position", in the order InstaciarFormacao spawns it.
	/// </summary>
	public static string[] Formacao()
	{
		return new[] { "Palheta", "GoleiroPlayer", "Arena" }.SelectMany(GameObject.FindGameObjectsWithTag)
			.Select(g => $"{g.name} {g.transform.parent.gameObject.name} {g.transform.position}").ToArray();
	}

	static void Salvar(string esquerda, string direita, string goleiro, string fundo, string mascara)
	{
		PlayerPrefs.SetString("pLeftInstanciar", esquerda);
		PlayerPrefs.SetString("pRigthtInstanciar", direita);
		PlayerPrefs.SetString("goleiroInstanciar", goleiro);
		PlayerPrefs.SetString("fundoInstanciar", fundo);
		PlayerPrefs.SetString("mascaraInstanciar", mascara);
	}

	[Fact]
	public void Partida_CarregaAsEscolhasSalvasNosMarcadores()
	{
		Cenas.Formacao(false);
		Salvar("PalhetaVermelha", "PalhetaGelo", "GoleiroBasicoVerde", "FundoMadeira", "MascaraGelo");
		EngineLoop.RunFrame(Cenas.Quadro);
		Assert.Equal(new[] {
			"Left1(Clone) PosPL (-2.00, -3.00, 0.00)",
			"PalhetaGelo_Rigth(Clone) PosPR (2.00, -3.00, 0.00)",
			"GoleiroBasicoVerde(Clone) PosGoleiro (0.00, -4.50, 0.00)",
			"FundoMadeira(Clone) PosFundo (0.00, 0.00, 0.00)",
			"MascaraGelo(Clone) PosMascara (0.00, 0.00, 0.00)" }, Formacao());

		// A key never saved gives the defaults.
		Cenas.Formacao(false);
		EngineLoop.RunFrame(Cenas.Quadro);
		Assert.Equal(new[] { "Left(Clone)", "Rigth(Clone)", "GoleiroPadrao(Clone)", "FundoPadrao(Clone)", "MascaraPadrao(Clone)" },
			Formacao().Select(f => f.Split(' ')[0]));

		// A name no prefab answers to leaves the prefab null, and Instantiate refuses it.
		Cenas.Formacao(false);
		PlayerPrefs.SetString("goleiroInstanciar", "GoleiroInexistente");
		Assert.Throws<ArgumentException>(() => EngineLoop.RunFrame(Cenas.Quadro));
	}
}
