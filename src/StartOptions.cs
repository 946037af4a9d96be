using UnityEngine;

public class StartOptions : MonoBehaviour
{
  public GameObject[] orata;
  public GameObject[] aorata;

  private void Start()
  {
    foreach (GameObject gameObject in this.orata)
      gameObject.SetActive(true);
    // Entries in aorata may be null or destroyed; the bool check skips those, unlike the orata
    // loop.
    foreach (GameObject gameObject in this.aorata)
    {
      if (gameObject)
        gameObject.SetActive(false);
    }
  }
}
