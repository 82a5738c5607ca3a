using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's three scenes as Unity's scene files hold them, with the game's own classes,
/// in a cleared world of the engine stand-in. Nothing runs until EngineLoop.RunFrame.
/// </summary>
public static class Cenas
{
	/// <summary>
	/// Frame length: 50 frames a second.
	/// </summary>
	public const float Quadro = 0.02f;

	/// <summary>
	/// InstaciarFormacao with its five markers; the menu scene holds only this.
	/// </summary>
	public static InstaciarFormacao Formacao(bool menu)
	{
		EngineLoop.Clear();
		InstaciarFormacao formacao = new GameObject("InstaciarFormacao").AddComponent<InstaciarFormacao>();
		formacao.menu = menu;
		formacao.posPL = Objeto("PosPL", "Untagged", -2f, -3f);
		formacao.posPR = Objeto("PosPR", "Untagged", 2f, -3f);
		formacao.posGoleiro = Objeto("PosGoleiro", "Untagged", 0f, -4.5f);
		formacao.posFundo = Objeto("PosFundo", "Untagged", 0f, 0f);
		formacao.posMascara = Objeto("PosMascara", "Untagged", 0f, 0f);
		return formacao;
	}

	/// <summary>
	/// The match scene: the formation, the puck, the exits, the score Texts, the goal banner, the
	/// result panels, the replay button, the half-time panel and Game.
	/// </summary>
	public static Game Partida()
	{
		Formacao(false);
		GameObject bola = Objeto("Bola", "Bola", 0f, 0f);
		bola.AddComponent<Ball>();
		bola.AddComponent<Rigidbody2D>();
		bola.AddComponent<SpriteRenderer>().sortingOrder = 5;
		Objeto("ExitLeft", "ExitLeft", -1.5f, 1f);
		Objeto("ExitRigth", "ExitRigth", 1.5f, 1f);

		Game game = new GameObject("Game").AddComponent<Game>();
		game.setTime = true;
		game.partidaExecutePanel = true;
		game.timeText = Texto("TimeText");
		game.pPlayerText = Texto("PPlayerText");
		game.pBotText = Texto("PBotText");
		game.timeFecharText = Texto("TimeFecharText");
		game.pingooal = Inativo("Pingooal");
		game.placarInformativo = new GameObject[] { Inativo("Ganhou"), Inativo("Perdeu"), Inativo("Empate") };
		game.buttomReplay = new GameObject[] { Inativo("Replay") };
		GameObject painel = Inativo("PanelFormacao");
		painel.AddComponent<EscolhaFormacao>();
		game.panelFormacao = new GameObject[] { painel };
		return game;
	}

	/// <summary>
	/// The online scene: InstaciarFormacaoOnline with its markers and the online prefabs assigned
	/// as in the Inspector, the objects Fundo and Mascara, and InstaciarFormacaoPhoton.
	/// </summary>
	public static InstaciarFormacaoPhoton Online()
	{
		EngineLoop.Clear();
		InstaciarFormacaoOnline online = new GameObject("InstaciarFormacaoOnline").AddComponent<InstaciarFormacaoOnline>();
		online.posPL = Objeto("PosPL", "Untagged", -2f, -3f);
		online.posPR = Objeto("PosPR", "Untagged", 2f, -3f);
		online.posGoleiro = Objeto("PosGoleiro", "Untagged", 0f, -4.5f);
		online.palhetaL = Resources.Load<GameObject>("Left");
		online.palhetaR = Resources.Load<GameObject>("Rigth");
		online.goleiro = Resources.Load<GameObject>("GoleiroPadrao");
		Objeto("Fundo", "Untagged", 0f, 0f);
		Objeto("Mascara", "Untagged", 0f, 0f);
		return new GameObject("InstaciarFormacaoPhoton").AddComponent<InstaciarFormacaoPhoton>();
	}

	static GameObject Objeto(string nome, string tag, float x, float y)
	{
		GameObject objeto = new GameObject(nome) { tag = tag };
		objeto.transform.position = new Vector3(x, y, 0f);
		return objeto;
	}

	static GameObject Inativo(string nome)
	{
		GameObject objeto = new GameObject(nome);
		objeto.SetActive(false);
		return objeto;
	}

	static Text Texto(string nome)
	{
		return new GameObject(nome).AddComponent<Text>();
	}
}
