/*
 * Runs a timed match: Update advances the clock, refreshes the score texts, launches the ball when
 * the static setBall flag is raised and removes extra balls. At 60 seconds the clock stops, the
 * ball freezes and the formation panels open with a 15-second countdown. DesativeFormacao, called
 * by button or timeout, replaces the pieces and resumes play. At 120 seconds the scores pick one
 * result panel and the component disables itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Game : MonoBehaviour 
{
	private PalhetaAnulaPoder palhetaGelo;

	public float time;
	public bool setTime;
	public int pPlayer;  //Variáveis para gerenciar os pontos dos jogadores
	public int pBot;

	private GameObject ball;

	public GameObject exitLeft; //Gameobject para receber a posição de saida das bolas
	public GameObject exitRigth;

	/// <summary>
	/// Static, so one value is shared by every Game; Start sets ladoEmX to 0, the left exit, and
	/// ladoEmY to 1, the launch height.
	/// </summary>
	public static float ladoEmY; //Variavel para saber qual lado a bola deve ser instanciada
	public static float ladoEmX;

	/// <summary>
	/// Raised by TimeInsBall or InvokeSetBall and lowered by InstaBall, so each raise launches the
	/// ball once.
	/// </summary>
	public static bool setBall; //Variavel para executar a função que instancia a bola

	private float ladoExit; //Recebe o valor de onde a bola deve ser instanciada

	public bool partidaExecutePanel;
	public GameObject[] placarInformativo;

	public Text timeText; //Text do tempo no placar
	private int forceEmY = 20;
	public Text pPlayerText;
	public Text pBotText;
	public bool gameonline;

	int forceEmX;
	public GameObject[] buttomReplay;
	GameObject[] bolas;

	[Header("Formação")]
	public GameObject[] panelFormacao;
	private bool panelAtive;
	private InstaciarFormacao instFormacao;

	private GameObject[] palhetasDestroi;
	private GameObject goleiro;
	private GameObject[] arena;

	private bool ativeTimeFormacao;

	private float timeFechar = 15;

	public Text timeFecharText;


	private EscolhaFormacao escolhaFormacao;

	public GameObject camadaGelo;


    public GameObject pingooal;
	
    void Start()
    {
		palhetaGelo = FindObjectOfType<PalhetaAnulaPoder>();

        exitLeft = GameObject.FindGameObjectWithTag("ExitLeft");
        exitRigth = GameObject.FindGameObjectWithTag("ExitRigth");
        ball = GameObject.FindGameObjectWithTag("Bola");

        ladoEmX = 0f;
        ladoEmY = 1f;

		instFormacao = FindObjectOfType<InstaciarFormacao>();

        StartCoroutine("TimeInsBall");
	
    }

	void Update()
	{
		if(setTime)
		{
			TimeGame();
		}
		SetText();

		if(setBall)
		{
			InstaBall();
		}

		VerificaBall();

		if (ativeTimeFormacao)
		{
			TimeFormacaoPanel();
		}

		// Looked up again every frame, so it is null while no object tagged cm exists.
		camadaGelo = GameObject.FindGameObjectWithTag("cm");
	}

	void TimeGame()
	{
		time += Time.deltaTime;

        if (time >= 120)
		{
			setTime = false;
            pingooal.SetActive(false);
            VerifiPontos();
		}
		if (time >= 56f && time <= 60f && partidaExecutePanel)
		{
			ball.GetComponent<Ball>().ColocaAlfa(1);
		}
		// This 0.1-second window fires once, because AtivePanelFormacao clears setTime and so
		// stops the clock inside it.
		if (time >= 60f && time <= 60.1f && partidaExecutePanel)
		{
			AtivePanelFormacao();
			ball.GetComponent<Ball>().TiraAlfa();
		}
	}

	void SetText()
	{
		// The formats round, so 7.6 seconds shows as 008.
		timeText.text = time.ToString("000");
		pPlayerText.text = pPlayer.ToString("00");
		pBotText.text = pBot.ToString("00");
		timeFecharText.text = timeFechar.ToString("00");
	}

	void InstaBall()
	{
		ExitBall();
		ball.GetComponent<Transform>().position = new Vector3(ladoExit, ladoEmY, 0f);
		if (!gameonline)
		{
			// With ladoEmY at 1 the vertical speed is -1 * 20 = -20; an exit at x = -3 with
			// forceEmX 8 gives -24 horizontally.
			ball.GetComponent<Rigidbody2D>().velocity = new Vector2(ladoExit * forceEmX, -ball.transform.position.y * forceEmY);
		}
		else
		{
			ball.GetComponent<Rigidbody2D>().velocity = new Vector2(ladoExit , -ball.transform.position.y);
		}
		setBall = false;
	}

	void ExitBall()
	{
		// Any ladoEmX other than 0 or 1 keeps the previous exit and force, both 0 if no earlier
		// launch set them.
		if(ladoEmX == 0)
		{
			ladoExit = exitLeft.transform.position.x;
			forceEmX = 8;
		}
		if(ladoEmX == 1)
		{
			ladoExit = exitRigth.transform.position.x;
			forceEmX = 25;
		}
	}

	void VerifiPontos()
	{
		// Exactly one of the three comparisons holds, so exactly one result panel opens.
		if(pPlayer > pBot)
		{
			RestartGame("ganhou");
		}
		if(pPlayer < pBot)
		{
			RestartGame("perdeu");
		}
		if(pPlayer == pBot)
		{
			RestartGame("empate");
		}
	}

    IEnumerator TimeInsBall()
    {
        yield return new WaitForSeconds(0.8f);

        setBall = true;
    }

	void RestartGame(string msg)
	{
		if(msg == "ganhou")
		{
			placarInformativo[0].SetActive(true);
		}
		if (msg == "perdeu")
		{
			placarInformativo[1].SetActive(true);
		}
		if (msg == "empate")
		{
			placarInformativo[2].SetActive(true);
		}

		foreach(GameObject r in buttomReplay)
		{
			r.SetActive(true);
		}

		ball.GetComponent<Transform>().position = new Vector3(-7.54f, 0, 0);
		// Disabling stops Update, which halts the clock, ball launches and text refresh.
		this.enabled = false;
	}

	void VerificaBall()
	{
		bolas = GameObject.FindGameObjectsWithTag("Bola");

		// One extra ball is removed per frame, so three balls take two frames to come down to one.
		if(bolas.Length >= 2)
		{
			Destroy(bolas[0]);
		}
	}

	void AtivePanelFormacao()
	{
		ativeTimeFormacao = true;

		setTime = false;
		pingooal.SetActive(false);
		ball.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
		ball.GetComponent<SpriteRenderer>().sortingOrder = 0;
		if (camadaGelo != null) { camadaGelo.GetComponent<SpriteRenderer>().sortingOrder = 0; }
		panelAtive = true;
		palhetasDestroi = GameObject.FindGameObjectsWithTag("Palheta");
		goleiro = GameObject.FindGameObjectWithTag("GoleiroPlayer");
		arena = GameObject.FindGameObjectsWithTag("Arena");

		foreach(GameObject p in panelFormacao)
		{
			p.SetActive(true);
		}

		escolhaFormacao = FindObjectOfType<EscolhaFormacao>();
	}

	public void DesativeFormacao()
	{
		escolhaFormacao.Selecionado();
		// The countdown stops and resets to 15 on confirm too, so it cannot close the panel again.
		ativeTimeFormacao = false;
		timeFechar = 15;
		// This value lies just past the 60 to 60.1 window, so restarting the clock does not reopen
		// the panel.
		time = 60.12f;
		for (int i = 0; i < palhetasDestroi.Length; i++)
		{
			Destroy(palhetasDestroi[i]);
		}
		// Needs at least two Arena-tagged objects collected by AtivePanelFormacao.
		Destroy(arena[0]);
		Destroy(arena[1]);
		Destroy(goleiro);
		instFormacao.LoadPrefabs();

		foreach (GameObject p in panelFormacao)
		{
			p.SetActive(false);
		}
		setTime = true;

		if(palhetaGelo != null)
		{
			palhetaGelo.DesabilitaPalhetas("Bola");
		}
		ball.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
		ball.GetComponent<SpriteRenderer>().sortingOrder = 5;
	}

	void TimeFormacaoPanel()
	{
		timeFechar -= Time.deltaTime;

		// Closes the panel on its own if 15 seconds pass without a confirmation.
		if(timeFechar <= 0)
		{
			DesativeFormacao();
		}
	}

    public void Pingooal()
    {
        pingooal.SetActive(true);
        // After 2 seconds InvokeSetBall hides the banner and relaunches the ball.
        Invoke("InvokeSetBall", 2f);
    }

    void InvokeSetBall()
    {
        setBall = true;
        pingooal.SetActive(false);
    }
}
