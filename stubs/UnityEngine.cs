// Stands in for the Unity engine: the members the scripts call, and a plain frame loop.
using System.Collections;
using System.Reflection;
using StbImageSharp;

public static class Motor
{
    public static List<GameObject> objetos = [];
    public static List<IEnumerator> corrutinas = [];

    public static void Fotograma()
    {
        foreach (var c in objetos.ToList().Where(o => o.activo).SelectMany(o => o.componentes))
        {
            if (!c.iniciado)
            {
                c.iniciado = true;
                c.StartCoroutine(c.Llamar("Start") as IEnumerator);
            }
            c.Llamar("Update");
        }
        foreach (var e in corrutinas.ToList())
        {
            if (e.Current is not (WWW { isDone: false } or AsyncOperation { isDone: false } or Task { IsCompleted: false }) && !e.MoveNext())
            {
                corrutinas.Remove(e);
            }
        }
    }
}

public class MonoBehaviour
{
    public GameObject gameObject;
    internal bool despierto, iniciado;

    /// <summary>
    /// Only non-public instance methods are found, so a public Awake, Start or Update is never
    /// called here, unlike Unity, which calls them at any access level.
    /// </summary>
    internal object Llamar(string metodo) => GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

    public void StartCoroutine(IEnumerator corrutina)
    {
        if (corrutina?.MoveNext() == true)
        {
            Motor.corrutinas.Add(corrutina);
        }
    }

    public void Invoke(string metodo, float segundos) => StartCoroutine(Invocar(metodo, segundos));

    IEnumerator Invocar(string metodo, float segundos)
    {
        yield return Task.Delay((int)(segundos * 1000));
        Llamar(metodo);
    }

    /// <summary>
    /// The object is removed at once, whereas Unity destroys it after the current frame's updates.
    /// </summary>
    public static void Destroy(GameObject objeto) => Motor.objetos.Remove(objeto);
    public static void DontDestroyOnLoad(MonoBehaviour componente) => componente.gameObject.conservar = true;
}

public class GameObject
{
    public string name;
    internal bool activo = true, conservar;
    internal List<MonoBehaviour> componentes = [];

    public GameObject(string nombre)
    {
        name = nombre;
        Motor.objetos.Add(this);
    }

    public static GameObject Find(string nombre) => Motor.objetos.Find(o => o.activo && o.name == nombre);
    public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var componente = new T { gameObject = this };
        componentes.Add(componente);
        SetActive(activo);
        return componente;
    }

    public void SetActive(bool valor)
    {
        activo = valor;
        foreach (var c in componentes.Where(c => activo && !c.despierto).ToList())
        {
            c.despierto = true;
            c.Llamar("Awake");
        }
    }
}

public class AsyncOperation
{
    public bool allowSceneActivation, isDone;
}

public class WWW
{
    Task<byte[]> descarga;

    public WWW(string url) => descarga = Task.Run(() => url.StartsWith("file:") ? File.ReadAllBytesAsync(new Uri(url).LocalPath) : new HttpClient().GetByteArrayAsync(url));
    public bool isDone => descarga.IsCompleted;
    byte[] bytes => descarga.IsCompletedSuccessfully ? descarga.Result : [];
    public int bytesDownloaded => bytes.Length;
    public string text => System.Text.Encoding.UTF8.GetString(bytes);
    public Texture2D texture => new(ImageResult.FromMemory(bytes));
}

public class Texture2D(ImageResult imagen)
{
    public int width = imagen.Width, height = imagen.Height;
}

public record struct Rect(float x, float y, float width, float height);
public record struct Vector2(float x, float y);

public record Sprite(Texture2D texture)
{
    /// <summary>
    /// Rect and pivot are ignored.
    /// </summary>
    public static Sprite Create(Texture2D textura, Rect rect, Vector2 pivote) => new(textura);
}

public static class Debug
{
    public static void Log(object mensaje) => Console.WriteLine(mensaje);
}

public static class Application
{
    /// <summary>
    /// Only prints the URL, whereas Unity opens it.
    /// </summary>
    public static void OpenURL(string url) => Console.WriteLine("Abrir: " + url);
}

public enum KeyCode { R }

public static class Input
{
    public static KeyCode? tecla;
    public static bool GetKeyDown(KeyCode codigo) => tecla == codigo;
}

public class Image : MonoBehaviour
{
    public bool enabled = true;
    public Sprite sprite
    {
        set => Console.WriteLine($"Sprite en {gameObject.name}: {value.texture.width}x{value.texture.height}");
    }
}

public record struct Scene(string name);

public static class SceneManager
{
    public static List<(string nombre, Action crear)> escenas = [];
    internal static Scene activa;

    /// <summary>
    /// allowSceneActivation starts false here, unlike Unity, where it starts true, so the scene
    /// loads only once a caller sets it.
    /// </summary>
    public static AsyncOperation LoadSceneAsync(int indice)
    {
        var carga = new AsyncOperation();
        Motor.corrutinas.Add(Cargar());
        return carga;

        IEnumerator Cargar()
        {
            while (!carga.allowSceneActivation)
            {
                yield return null;
            }
            Motor.objetos.RemoveAll(o => !o.conservar);
            activa = new(escenas[indice].nombre);
            Console.WriteLine("Escena activa: " + activa.name);
            escenas[indice].crear();
            carga.isDone = true;
        }
    }

    public static void LoadScene(string nombre) => LoadSceneAsync(escenas.FindIndex(e => e.nombre == nombre)).allowSceneActivation = true;
    public static Scene GetActiveScene() => activa;
}

namespace UnityEngine { }
namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Advertisements { }
