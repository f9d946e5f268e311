// Does the Unity player's part: builds both scenes and runs frames from the keyboard.
public static class Splash
{
    /// <summary>
    /// Registers the scenes in list order and then loads Splash by name. Loading is deferred to a
    /// coroutine, so nothing below runs until the first frame.
    /// </summary>
    public static void Cargar(string servidor)
    {
        SceneManager.escenas.Add(("Splash", () =>
        {
            // servidor is assigned after AddComponent has already run Awake, so only Start or
            // later code can see it.
            new GameObject("CargarImagen").AddComponent<CargarImagenInternetScript>().servidor = servidor;
            var skip = new GameObject("ButSkip");
            skip.AddComponent<Image>().enabled = false;
            skip.AddComponent<botonScript>();
            var anuncio = new GameObject("Anuncio");
            // Deactivated before any component is added, so their Awake waits for SetActive(true),
            // and Find cannot see Anuncio until then.
            anuncio.SetActive(false);
            var activar = anuncio.AddComponent<ActivarImagenesInternetScript>();
            activar.imagen = anuncio.AddComponent<Image>();
            activar.boton = anuncio.AddComponent<botonScript>();
            new GameObject("MostrarImagen").AddComponent<MostrarImagenInternetScript>().activarImagen = activar;
        }));
        SceneManager.escenas.Add(("Juego", () => new GameObject("Juego").AddComponent<EmpezarAnuncio>()));
        SceneManager.LoadScene("Splash");
    }

    static void Main(string[] args)
    {
        Cargar(args[0]);
        // Each pass sleeps 16 ms, about 60 frames a second, and a 'q' key press ends the loop
        // after that frame.
        for (var tecla = ' '; tecla != 'q'; Thread.Sleep(16))
        {
            tecla = Console.KeyAvailable ? Console.ReadKey(true).KeyChar : ' ';
            if (tecla == 'a')
            {
                // While Anuncio is inactive, Find gives null and the 'a' key does nothing.
                GameObject.Find("Anuncio")?.GetComponent<botonScript>().AbrirEnlace();
            }
            if (tecla == 's' && GameObject.Find("ButSkip")?.GetComponent<Image>().enabled == true)
            {
                GameObject.Find("ButSkip").GetComponent<botonScript>().PasarEscena();
            }
            // This is set on every pass, so R counts as pressed for exactly one frame.
            Input.tecla = tecla == 'r' ? KeyCode.R : null;
            Motor.Fotograma();
        }
    }
}
