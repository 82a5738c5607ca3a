/*
 * Tests how the formation scripts turn names saved in PlayerPrefs into spawned pieces placed under
 * their markers. Each test builds its scene through Cenas first, which empties the shared world
 * and PlayerPrefs. It then saves names, runs one frame and reads the pieces back through Formacao,
 * by tag: paddles, then goalkeeper, then the Arena pieces. The menu test moves resource folders
 * aside and puts them back in finally, so later tests still find them.
 */
using System;
using System.IO;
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
		// The order of the tags fixes the order of the result; within a tag, creation order in the
		// world decides. Every matched object must have a parent here.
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
		// A saved pick need not match the prefab's name: PalhetaVermelha on the left spawns Left1,
		// while PalhetaGelo on the right spawns PalhetaGelo_Rigth.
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
		// Cenas.Formacao has just emptied PlayerPrefs, so every key is missing and each part falls
		// back to its default prefab.
		EngineLoop.RunFrame(Cenas.Quadro);
		Assert.Equal(new[] { "Left(Clone)", "Rigth(Clone)", "GoleiroPadrao(Clone)", "FundoPadrao(Clone)", "MascaraPadrao(Clone)" },
			Formacao().Select(f => f.Split(' ')[0]));

		// A name no prefab answers to leaves the prefab null, and Instantiate refuses it.
		Cenas.Formacao(false);
		PlayerPrefs.SetString("goleiroInstanciar", "GoleiroInexistente");
		// The stub invokes Start with DoNotWrapExceptions, so Instantiate's ArgumentException
		// reaches the test as it is, not wrapped in a TargetInvocationException.
		Assert.Throws<ArgumentException>(() => EngineLoop.RunFrame(Cenas.Quadro));
	}
}

public class MenuEOnlineTests
{
	[Fact]
	public void Menu_CarregaPalhetasEGoleiroDasPastasBot()
	{
		// The same names stand in PPadrao/ and PPadraoBot/: with the first set moved aside, only
		// the Bot folders can give the formation.
		string pasta = Path.Combine(AppContext.BaseDirectory, "Resources");
		foreach (string nome in new[] { "PPadrao", "PGoleiro" })
		{
			Directory.Move(Path.Combine(pasta, nome), Path.Combine(pasta, nome + ".fora"));
		}
		try
		{
			Cenas.Formacao(true);
			// Only the left paddle and the goalkeeper are saved, so the right paddle comes out as
			// the default Rigth(Clone).
			PlayerPrefs.SetString("pLeftInstanciar", "PalhetaRosa");
			PlayerPrefs.SetString("goleiroInstanciar", "GoleiroAtaquePreto");
			EngineLoop.RunFrame(Cenas.Quadro);
			Assert.Equal(new[] { "PalhetaRosa_Left(Clone)", "Rigth(Clone)", "GoleiroAtaquePreto(Clone)", "FundoPadrao(Clone)", "MascaraPadrao(Clone)" },
				FormacaoTests.Formacao().Select(f => f.Split(' ')[0]));
		}
		finally
		{
			// The folders are put back even when an assertion fails, because every later test
			// reads the same Resources directory.
			foreach (string nome in new[] { "PPadrao", "PGoleiro" })
			{
				Directory.Move(Path.Combine(pasta, nome + ".fora"), Path.Combine(pasta, nome));
			}
		}
	}

	[Fact]
	public void Online_ColocaPalhetasParadasEDesligaOComponente()
	{
		Cenas.Online();
		EngineLoop.RunFrame(Cenas.Quadro);
		InstaciarFormacaoOnline online = UnityEngine.Object.FindObjectOfType<InstaciarFormacaoOnline>();
		Assert.Equal(new[] {
			"Left(Clone) PosPL (-2.00, -3.00, 0.00)",
			"Rigth(Clone) PosPR (2.00, -3.00, 0.00)",
			"GoleiroPadrao(Clone) PosGoleiro (0.00, -4.50, 0.00)" }, FormacaoTests.Formacao().Take(3));
		// gl and gr are the placed copies. Their control scripts are off, and after one frame the
		// component has turned itself off as well.
		Assert.False(online.gl.GetComponent<PalhetaL>().enabled);
		Assert.False(online.gr.GetComponent<PalhetaR>().enabled);
		Assert.False(online.enabled);
	}

	[Fact]
	public void Photon_ResolveAsEscolhasEColocaAArena()
	{
		InstaciarFormacaoPhoton photon = Cenas.Online();
		PlayerPrefs.SetString("pLeftInstanciar", "PalhetaPsiquicaVerde");
		PlayerPrefs.SetString("pRigthtInstanciar", "PalhetaVermelha");
		PlayerPrefs.SetString("goleiroInstanciar", "GoleiroLeftPreto");
		PlayerPrefs.SetString("fundoInstanciar", "FundoFutsal");
		EngineLoop.RunFrame(Cenas.Quadro);
		// Photon resolves the picks to prefabs without spawning paddles, and PalhetaVermelha on
		// the right resolves to Rigth1.
		Assert.Equal("PalhetaPsiquicaVerde_Left Rigth1 GoleiroLeftPreto", $"{photon.palhetaL.name} {photon.palhetaR.name} {photon.goleiro.name}");
		// Only the Arena pieces are spawned, under the Fundo and Mascara objects.
		// mascaraInstanciar was never saved, so the default mask is used.
		Assert.Equal(new[] { "FundoFutsal(Clone) under Fundo", "MascaraPadrao(Clone) under Mascara" },
			GameObject.FindGameObjectsWithTag("Arena").Select(g => $"{g.name} under {g.transform.parent.gameObject.name}"));
	}
}
