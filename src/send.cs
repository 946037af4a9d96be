/// <summary>
/// Returns a fixed name for poso 0, otherwise poios with a fixed infix and poso appended.
/// </summary>
public class send : UnityEngine.MonoBehaviour
{
    public static string onoma(string poios, int poso)
    {
        if (poso == 0)
            poios = "Draleto";
        else
            poios = poios + "Zenvator" + poso;
        return poios;
    }
}
