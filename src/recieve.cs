/*
 * Each left click prints a name from send.onoma using a counter that starts at -2, so the third
 * click gets the zero case.
 */
using UnityEngine;

public class recieve : MonoBehaviour
{
    private int s;

    private void Start() => this.s = -2;

    private void Update()
    {
        if (!Input.GetMouseButtonDown(0))
            return;
        this.PesMou(this.s);
        ++this.s;
    }

    private void PesMou(int poso)
    {
        print(send.onoma("dalretra", poso));
    }
}
