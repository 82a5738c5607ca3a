/*
 * Tests Game through the match scene. Each test sets the clock or the scores directly, then steps
 * whole 0.02 s frames with Rodar and checks the scoreboard texts, the serve timing and direction,
 * and the goal banner. Further tests cover the half-time panel with its blinking puck and line-up
 * swap, the end-of-match panels, and a second puck being the one that stays.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// xUnit creates a new GameTests for each test, so each one starts from a freshly built scene.
	/// </summary>
	readonly Game game = Cenas.Partida();

	static GameObject Bola => GameObject.FindGameObjectWithTag("Bola");

	/// <summary>
	/// The puck's position and velocity.
	/// </summary>
	static string Saque => $"{Bola.transform.position} {Bola.GetComponent<Rigidbody2D>().velocity}";

	static void Rodar(float segundos)
	{
		// The seconds are rounded to a whole number of frames: 0.78 s gives 39 frames and 0.82 s
		// gives 41.
		for (int i = 0; i < Math.Round(segundos / Cenas.Quadro); i++)
		{
			EngineLoop.RunFrame(Cenas.Quadro);
		}
	}

	[Fact]
	public void Placar_EscreveRelogioPontosEContagem()
	{
		game.time = 41.4f;
		game.pPlayer = 3;
		game.pBot = 12;
		Rodar(Cenas.Quadro);
		// The clock 41.42 shows as 041 and the scores are padded to two digits; the line-up
		// countdown reads 15 while the panel is still closed.
		Assert.Equal("041 03 12 15", $"{game.timeText.text} {game.pPlayerText.text} {game.pBotText.text} {game.timeFecharText.text}");
	}

	[Fact]
	public void PrimeiroSaque_SaiDaEsquerdaApos08s()
	{
		// At 39 frames the puck is still at the centre; by 41 frames it has been served from
		// ExitLeft at (-1.5, 1) with velocity (-12, -20).
		Rodar(0.78f);
		Assert.Equal("(0.00, 0.00, 0.00) (0.00, 0.00)", Saque);
		Rodar(0.04f);
		Assert.Equal("(-1.50, 1.00, 0.00) (-12.00, -20.00)", Saque);

		// A second scene replaces the first; with gameonline set, the serve from the same exit has
		// velocity (-1.5, -1) instead.
		Cenas.Partida().gameonline = true;
		Rodar(0.82f);
		Assert.Equal("(-1.50, 1.00, 0.00) (-1.50, -1.00)", Saque);
	}

	[Fact]
	public void Gol_MostraOAvisoESacaDaDireitaApos2s()
	{
		Rodar(1f);
		// With ladoEmX set to 1, the next serve comes from ExitRigth. The banner is still up at
		// 1.96 s and gone by 2.02 s.
		Game.ladoEmX = 1;
		game.Pingooal();
		Assert.True(game.pingooal.activeSelf);
		Rodar(1.96f);
		Assert.True(game.pingooal.activeSelf);
		Rodar(0.06f);
		Assert.False(game.pingooal.activeSelf);
		Assert.Equal("(1.50, 1.00, 0.00) (37.50, -20.00)", Saque);
	}

	/// <summary>
	/// Runs from 55 s to the panel: the puck blinks from 56 s, and at 60 s it is opaque, frozen and
	/// drawn behind the open panel.
	/// </summary>
	static void AteOPainel(Game game)
	{
		game.time = 55f;
		float menorAlfa = 1f;
		while (!game.panelFormacao[0].activeSelf)
		{
			Rodar(Cenas.Quadro);
			menorAlfa = Math.Min(menorAlfa, Bola.GetComponent<SpriteRenderer>().color.a);
		}
		Assert.InRange(game.time, 60f, 60.1f);
		// An alpha under 0.1 shows that the blinking ran. At the panel the puck is opaque again,
		// frozen, and its sortingOrder has dropped from 5 to 0.
		Assert.True(menorAlfa < 0.1f);
		Assert.Equal(1f, Bola.GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(RigidbodyConstraints2D.FreezeAll, Bola.GetComponent<Rigidbody2D>().constraints);
		Assert.Equal(0, Bola.GetComponent<SpriteRenderer>().sortingOrder);
	}

	[Fact]
	public void Intervalo_TrocaAFormacaoNaConfirmacaoOuNoFimDaContagem()
	{
		// Confirmed with a pick, while an ice paddle has laid its layer on the puck.
		PlayerPrefs.SetString("pLeftInstanciar", "PalhetaGelo");
		PlayerPrefs.SetString("fundoInstanciar", "FundoPedra");
		AteOPainel(game);
		GameObject camada = new GameObject("CamadaGelo") { tag = "cm" };
		// The ice layer is made a child of the puck, because DesabilitaPalhetas destroys the layer
		// only when it lies on its target.
		camada.transform.parent = Bola.transform;
		EscolhaFormacao escolha = game.panelFormacao[0].GetComponent<EscolhaFormacao>();
		escolha.pRigthtInstanciar = "PalhetaRoxa";
		escolha.goleiroInstanciar = "GoleiroBasicoPreto";
		Rodar(2f);
		// The panel's pick replaces the right paddle and the goalkeeper, while the left paddle and
		// the background come from the keys saved before.
		game.DesativeFormacao();
		Assert.Equal(new[] { "PalhetaGelo_Left(Clone)", "PalhetaRoxa_Rigth(Clone)", "GoleiroBasicoPreto(Clone)", "FundoPedra(Clone)", "MascaraPadrao(Clone)" },
			FormacaoTests.Formacao().Select(f => f.Split(' ')[0]));
		Assert.Equal("PalhetaGelo PalhetaRoxa GoleiroBasicoPreto", $"{PlayerPrefs.GetString("pLeftInstanciar")} {PlayerPrefs.GetString("pRigthtInstanciar")} {PlayerPrefs.GetString("goleiroInstanciar")}");
		Assert.Null(GameObject.FindGameObjectWithTag("cm"));
		Assert.False(game.panelFormacao[0].activeSelf);
		Assert.Equal(RigidbodyConstraints2D.None, Bola.GetComponent<Rigidbody2D>().constraints);
		Assert.Equal(5, Bola.GetComponent<SpriteRenderer>().sortingOrder);
		Rodar(20f);
		// The clock goes on from 60 s, so it sits just past 80 after 20 s, and the formation still
		// counts five pieces.
		Assert.InRange(game.time, 80.1f, 80.2f);
		Assert.Equal(5, FormacaoTests.Formacao().Length);

		// Nothing picked: the 15 s countdown closes the panel and brings back the same formation.
		Game outro = Cenas.Partida();
		AteOPainel(outro);
		Rodar(14.9f);
		Assert.True(outro.panelFormacao[0].activeSelf);
		Rodar(0.2f);
		Assert.False(outro.panelFormacao[0].activeSelf);
		Assert.Equal(new[] { "Left(Clone)", "Rigth(Clone)", "GoleiroPadrao(Clone)", "FundoPadrao(Clone)", "MascaraPadrao(Clone)" },
			FormacaoTests.Formacao().Select(f => f.Split(' ')[0]));
		// With nothing picked, the panel is still open at 14.9 s and closed by 15.1 s, while the
		// clock stayed near 60.
		Assert.InRange(outro.time, 60.12f, 60.3f);
	}

	[Fact]
	public void Fim_MostraOResultadoEDesligaOJogo()
	{
		// Each row holds the player's and the bot's points for win (3-1), lose (0-2) and draw
		// (4-4), in the order of the panel index checked below.
		int[,] pontos = { { 3, 1 }, { 0, 2 }, { 4, 4 } };
		for (int resultado = 0; resultado < 3; resultado++)
		{
			Game jogo = Cenas.Partida();
			jogo.time = 119.5f;
			jogo.pPlayer = pontos[resultado, 0];
			jogo.pBot = pontos[resultado, 1];
			jogo.pingooal.SetActive(true);
			Rodar(0.48f);
			Assert.True(jogo.enabled);
			// From 119.5 s, 24 frames reach 119.98 and the game still runs; 2 more frames pass
			// 120, and Game turns itself off.
			Rodar(0.04f);
			Assert.False(jogo.enabled);
			Assert.Equal(Enumerable.Range(0, 3).Select(i => i == resultado), jogo.placarInformativo.Select(p => p.activeSelf));
			Assert.True(jogo.buttomReplay[0].activeSelf);
			Assert.False(jogo.pingooal.activeSelf);
			Assert.Equal("(-7.54, 0.00, 0.00)", Bola.transform.position.ToString());
		}
	}

	[Fact]
	public void DuasBolas_ASegundaFica()
	{
		Rodar(Cenas.Quadro);
		GameObject nova = new GameObject("Bola2") { tag = "Bola" };
		Rodar(Cenas.Quadro);
		// After one more frame, only the new object is found with the Bola tag.
		Assert.Equal(new[] { nova }, GameObject.FindGameObjectsWithTag("Bola"));
	}
}
