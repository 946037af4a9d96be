/*
 * Prints 0 to 4 on start and, on each left click, gives kati the lok sprite tinted blue.
 */
using UnityEngine;

public class test : MonoBehaviour
{
    public SpriteRenderer kati;
    public Sprite lok;
    private int[] arr;
    private int[] der;

    private void Start()
    {
        this.arr = new int[5] { 0, 1, 2, 3, 4 };
        foreach (int number in this.arr)
            print(number);
    }

    private void Update()
    {
        if (!Input.GetMouseButtonDown(0))
            return;
        this.Dalretra();
    }

    private void Dalretra()
    {
        this.kati.sprite = this.lok;
        this.kati.color = Color.blue;
    }
}
