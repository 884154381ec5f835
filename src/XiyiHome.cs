/*
 * A BaseHome subclass holding a frog object, a float field and a fixed name string.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class XiyiHome : BaseHome
{
    public GameObject frog;

    private float frogGoneTime;

    private string matchFrogName = "frog_xiyi";
}
