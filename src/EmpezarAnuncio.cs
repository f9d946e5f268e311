/*
 * Reloads the active scene by name whenever the R key goes down in a frame.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class EmpezarAnuncio : MonoBehaviour
{
    public static bool yaSeMostroAnuncio;

    void Start()
    {

    }
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.R))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

    }
}
