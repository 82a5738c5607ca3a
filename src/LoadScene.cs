/*
 * An empty component: it declares no fields or methods, so attaching it changes nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour 
{
}
