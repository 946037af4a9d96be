/*
 * One second after start, slices theTexture into a 20 by 10 grid of sprites, each on a new
 * GameObject named by its pixel offset.
 */
using System.Collections;
using UnityEngine;

public class testSpritePuzzle : MonoBehaviour
{
    public Texture2D theTexture;

    private void Start() => this.StartCoroutine(this.sec());

    private IEnumerator sec()
    {
        yield return new WaitForSeconds(1f);
        int resolutionX = this.theTexture.width;
        int resolutionY = this.theTexture.height;
        int komatiaX = 20;
        int komatiaY = 10;
        int y = 0;
        while (y < komatiaY * (resolutionY / komatiaY))
        {
            int x = 0;
            while (x < komatiaX * (resolutionX / komatiaX))
            {
                // Each piece is resolutionX/20 by resolutionY/10 pixels after integer division; at
                // one pixel per unit, spacing by 1.2 times the offset leaves 20% gaps.
                Sprite newSprite = Sprite.Create(this.theTexture, new Rect(x, y, resolutionX / komatiaX, resolutionY / komatiaY), Vector2.zero, 1f);
                GameObject go = new GameObject("piece " + x + " " + y);
                go.transform.position = new Vector3(x * 1.2f, y * 1.2f, 0.0f);
                go.AddComponent<SpriteRenderer>().sprite = newSprite;
                x += resolutionX / komatiaX;
            }
            y += resolutionY / komatiaY;
        }
    }
}
