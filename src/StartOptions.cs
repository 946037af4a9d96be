/*
 * On start, activates every object in orata and deactivates each non-null object in aorata.
 */
using UnityEngine;

public class StartOptions : MonoBehaviour
{
  public GameObject[] orata;
  public GameObject[] aorata;

  private void Start()
  {
    foreach (GameObject go in this.orata)
      go.SetActive(true);
    foreach (GameObject go in this.aorata)
    {
      if (go)
        go.SetActive(false);
    }
  }
}
