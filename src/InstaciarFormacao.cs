/*
 * Loads five prefabs chosen by strings saved in PlayerPrefs (left and right palheta, goleiro,
 * fundo and mascara) and spawns one of each at anchor objects in the scene. On Start, LoadPrefabs
 * reads one key per piece, matches its value against a fixed list and loads the matching prefab
 * with Resources.Load; an empty value picks the default prefab. The menu flag sends the palheta
 * and goleiro lookups to the PPadraoBot and PGoleiroBot folders instead of PPadrao and PGoleiro,
 * while fundo and mascara always come from PArena. LoadPrefabs ends by calling InstanciarObjetos,
 * which clones the five loaded prefabs and parents each clone to its anchor, so every anchor must
 * be assigned in the Inspector before Start runs.
 */
using UnityEngine;

public class InstaciarFormacao : MonoBehaviour
{
	#region <> Variaveis do Player<>
	[Header("Time Player")]
	public GameObject posPL;
	/// <summary>
	/// Prefab chosen by LoadPrefabs from the pLeftInstanciar key; InstanciarObjetos clones it and
	/// copies its rotation onto the clone.
	/// </summary>
	private GameObject palhetaL;
	/// <summary>
	/// Last value read from the PlayerPrefs key of the same name; LoadPrefabs compares it against
	/// literal names to pick the prefab path.
	/// </summary>
	private string pLeftInstanciar;
	
	/// <summary>
	/// Right-side counterparts of the three left fields above, filled from the separate
	/// pRigthtInstanciar key, so the two sides can hold different skins.
	/// </summary>
	public GameObject posPR;
	private GameObject palhetaR;
	private string pRigthtInstanciar;
	
	#endregion
	
	#region <> Variavel do Goleiro<>
	
	/// <summary>
	/// Anchor for the goleiro clone; the prefab and key fields below follow the same pattern as the
	/// palheta fields.
	/// </summary>
	public GameObject posGoleiro;
	private GameObject goleiro;
	private string goleiroInstanciar;	
	
	#endregion
	
	#region <> Variavel da Arena<>
	
	/// <summary>
	/// Anchor for the fundo clone. Fundo and mascara are loaded from PArena whatever the menu flag
	/// is.
	/// </summary>
	[Header("Arena")]
	public GameObject posFundo;
	/// <summary>
	/// Fundo prefab loaded by LoadPrefabs from the fundoInstanciar key.
	/// </summary>
	private GameObject fundo;
	private string fundoInstanciar;	
	
	/// <summary>
	/// Anchor and prefab fields for the mascara, chosen from the mascaraInstanciar key; its
	/// accepted values mirror the fundo ones with the Mascara prefix.
	/// </summary>
	public GameObject posMascara;
	private GameObject mascara;
	private string mascaraInstanciar;		
	
	#endregion
	
	/// <summary>
	/// When true, the palheta and goleiro prefabs come from the PPadraoBot and PGoleiroBot folders;
	/// when false, from PPadrao and PGoleiro.
	/// </summary>
	public bool menu; // Caso esteja no menu, carregue as Composições de Time sem análisar Online/Offline/Multiplayer
	public bool multiplayerOnline;
	public string hostOuConvidado;
	
	/// <summary>
	/// Clones made by InstanciarObjetos (left, right, fundo, mascara, goleiro). Each call of
	/// LoadPrefabs overwrites these with a new set, and the earlier clones remain as children of
	/// their anchors.
	/// </summary>
	GameObject gl;
	GameObject gr;
	GameObject gf;
	GameObject gm;
	GameObject gg;
	
	/// <summary>
	/// Unity calls Start once before the first frame, so the pieces are spawned as soon as the
	/// object becomes active.
	/// </summary>
	void Start () 
	{
		LoadPrefabs ();
	}
	/// <summary>
	/// Carrega as Prefabs
	/// </summary>
	public void LoadPrefabs ()
	{
		// Only the palheta and goleiro sections depend on this flag; the fundo and mascara
		// sections further down run after either branch.
		if(menu == false) 
		{
			#region <> Palheta Left
			// PlayerPrefs.GetString returns an empty string when the key was never saved, so a
			// first run falls into the default case just below.
			pLeftInstanciar = PlayerPrefs.GetString ("pLeftInstanciar");
			
			// An empty key and the explicit default name both load the plain prefab, e.g. a fresh
			// install with no saved choice gets PPadrao/Left.
			if (pLeftInstanciar == string.Empty ||
			    pLeftInstanciar == "PalhetaPadrao") {
				// Resources.Load returns null if no asset exists at this path, so each path string
				// must match a prefab inside a Resources folder exactly.
				palhetaL = Resources.Load<GameObject> ("PPadrao/Left") as GameObject;
			}
			// These are separate ifs, not else-ifs, but the names are all distinct, so at most one
			// branch assigns. A value that matches none leaves palhetaL as it was, which is null
			// on the first call.
			if (pLeftInstanciar == "PalhetaAmarela") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaAmarela_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaRosa") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaRosa_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaRoxa") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaRoxa_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaVerde") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaVerde_Left") as GameObject;
			}		
			// The resource path for this name is Left1, not built from the name, so the
			// key-to-path pairs have to be read one by one rather than derived.
			if (pLeftInstanciar == "PalhetaVermelha") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/Left1") as GameObject;
			}
			// The path here drops the Palheta prefix (Fantasma_Left), unlike the other named
			// skins.
			if (pLeftInstanciar == "PalhetaFantasma") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/Fantasma_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaBolinhasAmarelo") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaBolinhasAmarelo_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaBolinhasAzul") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaBolinhasAzul_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaBolinhasVerde") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaBolinhasVerde_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaBolinhasVermelho") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaBolinhasVermelho_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaFantasmaAzul") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaFantasmaAzul_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaFantasmaVerde") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaFantasmaVerde_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaFantasmaVermelho") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaFantasmaVermelho_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaGelo") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaGelo_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaPsiquicaVermelha") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaPsiquicaVermelha_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaPsiquicaVerde") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaPsiquicaVerde_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaPsiquica") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaPsiquica_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaPsiquicaAzul") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaPsiquicaAzul_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaGeloAmarela") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaGeloAmarela_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaGeloRoxa") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaGeloRoxa_Left") as GameObject;
			}
			if (pLeftInstanciar == "PalhetaGeloVerde") {
				palhetaL = Resources.Load<GameObject> ("PPadrao/PalhetaGeloVerde_Left") as GameObject;
			}
			#endregion
			#region <> Palheta Rigth
			// The right side reads its own key and lists the names in a different order from the
			// left; the order has no effect because at most one name can match.
			pRigthtInstanciar = PlayerPrefs.GetString ("pRigthtInstanciar");
			
			if (pRigthtInstanciar == string.Empty || pRigthtInstanciar == "PalhetaPadrao") {
				// Right-side paths use the Rigth spelling (Rigth, PalhetaAmarela_Rigth, ...), and
				// each must match the asset name as spelled.
				palhetaR = Resources.Load<GameObject> ("PPadrao/Rigth")as GameObject;		
			}
			if (pRigthtInstanciar == "PalhetaAmarela") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaAmarela_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaRosa") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaRosa_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaRoxa") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaRoxa_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaVerde") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaVerde_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaVermelha") {
				// Same exception as on the left: PalhetaVermelha loads Rigth1 instead of a
				// name-based path.
				palhetaR = Resources.Load<GameObject> ("PPadrao/Rigth1") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaFantasma") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/Fantasma_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaBolinhasAmarelo") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaBolinhasAmarelo_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaBolinhasAzul") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaBolinhasAzul_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaBolinhasVerde") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaBolinhasVerde_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaBolinhasVermelho") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaBolinhasVermelho_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaFantasmaAzul") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaFantasmaAzul_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaFantasmaVerde") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaFantasmaVerde_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaFantasmaVermelho") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaFantasmaVermelho_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaGelo") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaGelo_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaPsiquicaAzul") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaPsiquicaAzul_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaPsiquica") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaPsiquica_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaPsiquicaVerde") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaPsiquicaVerde_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaPsiquicaVermelha") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaPsiquicaVermelha_Rigth") as GameObject;
			}
			if (pRigthtInstanciar == "PalhetaGeloVerde") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaGeloVerde_Rigth") as GameObject;
			}		
			if (pRigthtInstanciar == "PalhetaGeloRoxa") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaGeloRoxa_Rigth") as GameObject;
			}		
			if (pRigthtInstanciar == "PalhetaGeloAmarela") {
				palhetaR = Resources.Load<GameObject> ("PPadrao/PalhetaGeloAmarela_Rigth") as GameObject;
			}
			#endregion
			#region <> Goleiro
			// Goleiro choice comes from its own key; an empty value or GoleiroPadrao loads
			// PGoleiro/GoleiroPadrao.
			goleiroInstanciar = PlayerPrefs.GetString ("goleiroInstanciar");
			
			if (goleiroInstanciar == string.Empty || goleiroInstanciar == "GoleiroPadrao") {
				goleiro = Resources.Load<GameObject> ("PGoleiro/GoleiroPadrao") as GameObject;		
			}
			// For every goleiro name the path is the folder plus the name itself, e.g.
			// GoleiroBasicoVerde loads PGoleiro/GoleiroBasicoVerde.
			if (goleiroInstanciar == "GoleiroAtaquePreto") {
				goleiro = Resources.Load<GameObject> ("PGoleiro/GoleiroAtaquePreto") as GameObject;
			}
			if (goleiroInstanciar == "GoleiroRightPreto") {
				goleiro = Resources.Load<GameObject> ("PGoleiro/GoleiroRightPreto") as GameObject;
			}
			if (goleiroInstanciar == "GoleiroBasicoVerde") {
				goleiro = Resources.Load<GameObject> ("PGoleiro/GoleiroBasicoVerde") as GameObject;
			}
			if (goleiroInstanciar == "GoleiroLeftPreto") {
				goleiro = Resources.Load<GameObject> ("PGoleiro/GoleiroLeftPreto") as GameObject;
			}
			if (goleiroInstanciar == "GoleiroBasicoPreto") {
				goleiro = Resources.Load<GameObject> ("PGoleiro/GoleiroBasicoPreto") as GameObject;
			}
			if (goleiroInstanciar == "GoleiroBasicoAmarelo") {
				goleiro = Resources.Load<GameObject> ("PGoleiro/GoleiroBasicoAmarelo") as GameObject;
			}
			if (goleiroInstanciar == "GoleiroPadraoVermelho") {
				goleiro = Resources.Load<GameObject> ("PGoleiro/GoleiroPadraoVermelho") as GameObject;
			}
			#endregion
            #region <> Modo Bot
		}
        else
        {
            #region <> Palheta Left
            // Reached when menu is true. Same keys and same names as above, only the folders
            // change, so a selectable skin needs a prefab in both PPadrao and PPadraoBot to load
            // in both modes.
            pLeftInstanciar = PlayerPrefs.GetString("pLeftInstanciar");

            if (pLeftInstanciar == string.Empty ||
                pLeftInstanciar == "PalhetaPadrao")
            {
                // Default left palheta for this branch: PPadraoBot/Left.
                palhetaL = Resources.Load<GameObject>("PPadraoBot/Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaAmarela")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaAmarela_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaRosa")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaRosa_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaRoxa")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaRoxa_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaVerde")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaVerde_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaVermelha")
            {
                // The Left1 exception holds in the Bot folder as well.
                palhetaL = Resources.Load<GameObject>("PPadraoBot/Left1") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaFantasma")
            {
                // The Fantasma_Left path without the Palheta prefix also holds in the Bot folder.
                palhetaL = Resources.Load<GameObject>("PPadraoBot/Fantasma_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaBolinhasAmarelo")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaBolinhasAmarelo_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaBolinhasAzul")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaBolinhasAzul_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaBolinhasVerde")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaBolinhasVerde_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaBolinhasVermelho")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaBolinhasVermelho_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaFantasmaAzul")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaFantasmaAzul_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaFantasmaVerde")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaFantasmaVerde_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaFantasmaVermelho")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaFantasmaVermelho_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaGelo")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaGelo_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaPsiquicaVermelha")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaPsiquicaVermelha_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaPsiquicaVerde")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaPsiquicaVerde_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaPsiquica")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaPsiquica_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaPsiquicaAzul")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaPsiquicaAzul_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaGeloAmarela")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaGeloAmarela_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaGeloRoxa")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaGeloRoxa_Left") as GameObject;
            }
            if (pLeftInstanciar == "PalhetaGeloVerde")
            {
                palhetaL = Resources.Load<GameObject>("PPadraoBot/PalhetaGeloVerde_Left") as GameObject;
            }
            #endregion
            #region <> Palheta Rigth
            // Right palheta in this branch, read from the same pRigthtInstanciar key as in the
            // other branch.
            pRigthtInstanciar = PlayerPrefs.GetString("pRigthtInstanciar");

            if (pRigthtInstanciar == string.Empty || pRigthtInstanciar == "PalhetaPadrao")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaAmarela")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaAmarela_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaRosa")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaRosa_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaRoxa")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaRoxa_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaVerde")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaVerde_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaVermelha")
            {
                // Rigth1 exception, Bot folder.
                palhetaR = Resources.Load<GameObject>("PPadraoBot/Rigth1") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaFantasma")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/Fantasma_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaBolinhasAmarelo")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaBolinhasAmarelo_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaBolinhasAzul")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaBolinhasAzul_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaBolinhasVerde")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaBolinhasVerde_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaBolinhasVermelho")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaBolinhasVermelho_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaFantasmaAzul")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaFantasmaAzul_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaFantasmaVerde")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaFantasmaVerde_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaFantasmaVermelho")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaFantasmaVermelho_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaGelo")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaGelo_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaPsiquicaAzul")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaPsiquicaAzul_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaPsiquica")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaPsiquica_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaPsiquicaVerde")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaPsiquicaVerde_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaPsiquicaVermelha")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaPsiquicaVermelha_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaGeloVerde")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaGeloVerde_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaGeloRoxa")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaGeloRoxa_Rigth") as GameObject;
            }
            if (pRigthtInstanciar == "PalhetaGeloAmarela")
            {
                palhetaR = Resources.Load<GameObject>("PPadraoBot/PalhetaGeloAmarela_Rigth") as GameObject;
            }
            #endregion
            #region <> Goleiro
            // Goleiro in this branch uses PGoleiroBot with the same file names as PGoleiro.
            goleiroInstanciar = PlayerPrefs.GetString("goleiroInstanciar");

            if (goleiroInstanciar == string.Empty || goleiroInstanciar == "GoleiroPadrao")
            {
                // Default goleiro for this branch: PGoleiroBot/GoleiroPadrao.
                goleiro = Resources.Load<GameObject>("PGoleiroBot/GoleiroPadrao") as GameObject;
            }
            if (goleiroInstanciar == "GoleiroAtaquePreto")
            {
                goleiro = Resources.Load<GameObject>("PGoleiroBot/GoleiroAtaquePreto") as GameObject;
            }
            if (goleiroInstanciar == "GoleiroRightPreto")
            {
                goleiro = Resources.Load<GameObject>("PGoleiroBot/GoleiroRightPreto") as GameObject;
            }
            if (goleiroInstanciar == "GoleiroBasicoVerde")
            {
                goleiro = Resources.Load<GameObject>("PGoleiroBot/GoleiroBasicoVerde") as GameObject;
            }
            if (goleiroInstanciar == "GoleiroLeftPreto")
            {
                goleiro = Resources.Load<GameObject>("PGoleiroBot/GoleiroLeftPreto") as GameObject;
            }
            if (goleiroInstanciar == "GoleiroBasicoPreto")
            {
                goleiro = Resources.Load<GameObject>("PGoleiroBot/GoleiroBasicoPreto") as GameObject;
            }
            if (goleiroInstanciar == "GoleiroBasicoAmarelo")
            {
                goleiro = Resources.Load<GameObject>("PGoleiroBot/GoleiroBasicoAmarelo") as GameObject;
            }
            if (goleiroInstanciar == "GoleiroPadraoVermelho")
            {
                goleiro = Resources.Load<GameObject>("PGoleiroBot/GoleiroPadraoVermelho") as GameObject;
            }
            #endregion
    }
            #endregion
			#region <> Fundo
			// From here on the code runs for both values of menu; the fundo choice is read from
			// its own key.
			fundoInstanciar = PlayerPrefs.GetString ("fundoInstanciar");
			
			// Empty key or FundoPadrao loads PArena/FundoPadrao; every other fundo name maps to
			// PArena plus the same name, e.g. FundoGelo loads PArena/FundoGelo.
			if (fundoInstanciar == string.Empty || fundoInstanciar == "FundoPadrao") {
				fundo = Resources.Load<GameObject> ("PArena/FundoPadrao") as GameObject;		
			}
			if (fundoInstanciar == "FundoGelo") {
				fundo = Resources.Load<GameObject> ("PArena/FundoGelo") as GameObject;
			}
			if (fundoInstanciar == "FundoMadeira") {
				fundo = Resources.Load<GameObject> ("PArena/FundoMadeira") as GameObject;
			}
			if (fundoInstanciar == "FundoMetal") {
				fundo = Resources.Load<GameObject> ("PArena/FundoMetal") as GameObject;
			}
			if (fundoInstanciar == "FundoAirHockey") {
				fundo = Resources.Load<GameObject> ("PArena/FundoAirHockey") as GameObject;
			}
			if (fundoInstanciar == "FundoAzulAmarelo") {
				fundo = Resources.Load<GameObject> ("PArena/FundoAzulAmarelo") as GameObject;
			}
			if (fundoInstanciar == "FundoBlueCircles") {
				fundo = Resources.Load<GameObject> ("PArena/FundoBlueCircles") as GameObject;
			}
			if (fundoInstanciar == "FundoFutebol") {
				fundo = Resources.Load<GameObject> ("PArena/FundoFutebol") as GameObject;
			}
			if (fundoInstanciar == "FundoFutsal") {
				fundo = Resources.Load<GameObject> ("PArena/FundoFutsal") as GameObject;
			}
			if (fundoInstanciar == "FundoPedra") {
				fundo = Resources.Load<GameObject> ("PArena/FundoPedra") as GameObject;
			}
			if (fundoInstanciar == "FundoRosa") {
				fundo = Resources.Load<GameObject> ("PArena/FundoRosa") as GameObject;
			}
			if (fundoInstanciar == "FundoTijolo") {
				fundo = Resources.Load<GameObject> ("PArena/FundoTijolo") as GameObject;
			}
			#endregion
	
			#region <> Mascara
			// Mascara is read independently of fundo, so a saved FundoGelo paired with
			// MascaraPedra spawns both as saved; nothing forces them to match.
			mascaraInstanciar = PlayerPrefs.GetString ("mascaraInstanciar");
			
			// Empty key or MascaraPadrao loads PArena/MascaraPadrao; the other names map to PArena
			// plus the name, same as for fundo.
			if (mascaraInstanciar == string.Empty || mascaraInstanciar == "MascaraPadrao") {
				mascara = Resources.Load<GameObject> ("PArena/MascaraPadrao") as GameObject;		
			}
			if (mascaraInstanciar == "MascaraGelo") {
				mascara = Resources.Load<GameObject> ("PArena/MascaraGelo") as GameObject;
			}
			if (mascaraInstanciar == "MascaraMadeira") {
				mascara = Resources.Load<GameObject> ("PArena/MascaraMadeira") as GameObject;
			}
			if (mascaraInstanciar == "MascaraMetal") {
				mascara = Resources.Load<GameObject> ("PArena/MascaraMetal") as GameObject;
			}
			if (mascaraInstanciar == "MascaraAirHockey") {
				mascara = Resources.Load<GameObject> ("PArena/MascaraAirHockey") as GameObject;
			}
			if (mascaraInstanciar == "MascaraAzulAmarelo") {
				mascara = Resources.Load<GameObject> ("PArena/MascaraAzulAmarelo") as GameObject;
			}
			if (mascaraInstanciar == "MascaraBlueCircles") {
				mascara = Resources.Load<GameObject> ("PArena/MascaraBlueCircles") as GameObject;
			}
			if (mascaraInstanciar == "MascaraFutebol") {
				mascara = Resources.Load<GameObject> ("PArena/MascaraFutebol") as GameObject;
			}
			if (mascaraInstanciar == "MascaraFutsal") {
				mascara = Resources.Load<GameObject> ("PArena/MascaraFutsal") as GameObject;
			}
			if (mascaraInstanciar == "MascaraPedra") {
				mascara = Resources.Load<GameObject> ("PArena/MascaraPedra") as GameObject;
			}
			if (mascaraInstanciar == "MascaraRosa") {
				mascara = Resources.Load<GameObject> ("PArena/MascaraRosa") as GameObject;
			}
			if (mascaraInstanciar == "MascaraTijolo") {
				mascara = Resources.Load<GameObject> ("PArena/MascaraTijolo") as GameObject;
			}
			#endregion
			
			// Runs only after all five prefab fields have been assigned above, since
			// InstanciarObjetos reads all of them.
			InstanciarObjetos ();
		}
	
	/// <summary>
	/// Instancia os Objetos da tela
	/// </summary>
	private void InstanciarObjetos ()
	{
		// Clones spawn at each anchor's world position with identity rotation. Unity's Instantiate
		// raises an error when given a null object, so a key that matched no name or a path that
		// loaded nothing stops here, before the remaining pieces are created.
		gl = Instantiate (palhetaL, posPL.transform.position, Quaternion.identity);
		gr = Instantiate (palhetaR, posPR.transform.position, Quaternion.identity);
		// Fundo, mascara and goleiro keep this identity world rotation; only the two palhetas get
		// a rotation set afterwards.
		gf = Instantiate (fundo, posFundo.transform.position, Quaternion.identity);
		gm = Instantiate (mascara, posMascara.transform.position, Quaternion.identity);
		gg = Instantiate (goleiro, posGoleiro.transform.position, Quaternion.identity);
	
		
		#region <> Instanciar na Hierarquia
		
		// Assigning transform.parent keeps the world position, so each clone stays exactly on its
		// anchor and from now on moves with it. Reading posXX.transform requires every anchor
		// field to be assigned.
		gl.transform.parent = posPL.transform;
		gr.transform.parent = posPR.transform;
		gf.transform.parent = posFundo.transform;
		gm.transform.parent = posMascara.transform;
		gg.transform.parent = posGoleiro.transform;
		
		#endregion
		
		// Overwrites the identity rotation with the world rotation authored on each palheta
		// prefab, so whatever angle is set on the prefab asset shows in the scene. The rotation is
		// set after parenting, and since transform.rotation is the world rotation the anchor's own
		// rotation does not change the result.
		gl.transform.rotation = palhetaL.transform.rotation;
		gr.transform.rotation = palhetaR.transform.rotation;
	}
}
