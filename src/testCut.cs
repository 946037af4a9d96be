/*
 * On left click, loads the texture photo from Resources and a second later cuts it into a 3 by 3
 * grid of sprites on new GameObjects, numbered in creation order.
 */
using System.Collections;
using UnityEngine;

public class testCut : MonoBehaviour
{
    private Texture2D theTexture;
    private int onoma;

    private void Update()
    {
        if (!Input.GetMouseButtonDown(0))
            return;
        this.Puzzle();
    }

    private void Puzzle()
    {
        this.onoma = 1;
        this.theTexture = Resources.Load("photo") as Texture2D;
        this.StartCoroutine(this.sec());
    }

    private IEnumerator sec()
    {
        yield return new WaitForSeconds(1f);
        // Each set is named from 1, even when another click came during the wait.
        this.onoma = 1;
        int resolutionX = this.theTexture.width;
        int resolutionY = this.theTexture.height;
        int komatiaX = 3;
        int komatiaY = 3;
        // Integer division drops leftover pixels: a 100 pixel wide texture gives 33 pixel pieces,
        // and x stops before 99.
        int pixelWidthperKomati = resolutionX / komatiaX;
        int pixelHeightperKomati = resolutionY / komatiaY;
        int y = 0;
        while (y < komatiaY * pixelHeightperKomati)
        {
            int x = 0;
            while (x < komatiaX * pixelWidthperKomati)
            {
                Sprite newSprite = Sprite.Create(this.theTexture, new Rect(x, y, pixelWidthperKomati, pixelHeightperKomati), Vector2.zero, 1f);
                GameObject go = new GameObject(this.onoma.ToString());
                // With pixelsPerUnit 1 each sprite spans its pixel size in units, and the 1.02
                // factor leaves a 2% gap.
                go.transform.position = new Vector3(x * 1.02f, y * 1.02f, 0.0f);
                // Creation starts at the bottom row, so swapping 1-3 with 7-9 makes names read 1
                // to 9 from the top-left, row by row.
                if (go.name == "1")
                    go.name = "7";
                else if (go.name == "7")
                    go.name = "1";
                else if (go.name == "2")
                    go.name = "8";
                else if (go.name == "8")
                    go.name = "2";
                else if (go.name == "3")
                    go.name = "9";
                else if (go.name == "9")
                    go.name = "3";
                go.AddComponent<SpriteRenderer>().sprite = newSprite;
                ++this.onoma;
                x += pixelWidthperKomati;
            }
            --this.onoma;
            ++this.onoma;
            y += pixelHeightperKomati;
        }
    }
}
