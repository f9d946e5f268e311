/*
 * Runs the splash flow without a player, through the stub engine. Each case writes the title,
 * image and link files to a fresh temp folder, resets the shared static state, captures console
 * output and pumps frames every 10 ms until the Juego scene is active or a time limit passes. The
 * fact drives the skip button and the link by hand and then checks the printed trace. The theory
 * only bounds how long Juego takes to appear.
 */
using Xunit;

public class SplashTests
{
    StringWriter salida = new();

    double Jugar(string titulo, double segundos)
    {
        var carpeta = Directory.CreateTempSubdirectory().FullName + "/";
        File.WriteAllText(carpeta + "enlaceNewAppTitulo", titulo);
        File.WriteAllText(carpeta + "enlaceNewAppImagen", "file://" + AppContext.BaseDirectory + "../../../example/anuncio/imagen.png");
        File.WriteAllText(carpeta + "enlaceNewApp.txt", " https://tienda/app \n");
        // These statics outlive a single test in the process, so objects, coroutines, scenes and
        // both static script instances must be cleared, or an earlier run leaks in.
        Motor.objetos.Clear();
        Motor.corrutinas.Clear();
        SceneManager.escenas.Clear();
        CargarImagenInternetScript.cargarImagenInternet = null;
        ActivarImagenesInternetScript.activarImagenInternet = null;
        Console.SetOut(salida);
        // A null title points the server at a folder that doesn't exist, so every file read fails
        // and the stub WWW yields empty bytes.
        Splash.Cargar(titulo == null ? "file:///nada/" : "file://" + carpeta);
        var inicio = DateTime.Now;
        do
        {
            Motor.Fotograma();
            Thread.Sleep(10);
        }
        while (DateTime.Now < inicio.AddSeconds(segundos) && SceneManager.GetActiveScene().name != "Juego");
        // Elapsed seconds let the theory require Juego between 5 and 7 s, which is short of the 8
        // s limit.
        return (DateTime.Now - inicio).TotalSeconds;
    }

    [Fact]
    public void ConPromocionSeMuestraYSePasaConSkip()
    {
        Jugar("NuevaApp", 6.5);
        var skip = GameObject.Find("ButSkip");
        Assert.True(skip.GetComponent<Image>().enabled);
        GameObject.Find("Anuncio").GetComponent<botonScript>().AbrirEnlace();
        new GameObject("CargarImagen").AddComponent<CargarImagenInternetScript>();
        skip.GetComponent<botonScript>().PasarEscena();
        Motor.Fotograma();
        Input.tecla = KeyCode.R;
        Motor.Fotograma();
        // The pattern needs, in this order, the 8x8 sprite on Anuncio, the link without its
        // surrounding spaces, and Escena activa: Juego at least twice.
        Assert.Matches("(?s)Sprite en Anuncio: 8x8.*Abrir: https://tienda/app\n.*Escena activa: Juego.*Escena activa: Juego", salida.ToString());
    }

    [Theory, InlineData("MegaQuizPokemon"), InlineData(null)]
    public void SinPromocionElJuegoSeAbreSolo(string titulo)
    {
        Assert.InRange(Jugar(titulo, 8), 5, 7);
    }
}
