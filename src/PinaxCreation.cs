/*
 * Lays out an N by N grid of piece prefabs for N of 3, 4 or 5, hides the top-right... bottom-right
 * cell, and records each piece's position under its number.
 */
using UnityEngine;

public class PinaxCreation : MonoBehaviour
{
    public GameObject[] pieces;
    public int maxTilesXY;
    public Vector3[] positions;
    private Vector2 k;
    private int[,] pinakas;
    private int numberPos;

    private void Start()
    {
        // Row index is the y coordinate, so row 0 (7, 8, 9 for size 3) lands at y = 0 and numbers
        // read 1 upward from the top-left.
        if (this.maxTilesXY == 3)
            this.pinakas = new int[3, 3]
            {
                { 7, 8, 9 },
                { 4, 5, 6 },
                { 1, 2, 3 }
            };
        else if (this.maxTilesXY == 4)
            this.pinakas = new int[4, 4]
            {
                { 13, 14, 15, 16 },
                { 9, 10, 11, 12 },
                { 5, 6, 7, 8 },
                { 1, 2, 3, 4 }
            };
        else if (this.maxTilesXY == 5)
            this.pinakas = new int[5, 5]
            {
                { 21, 22, 23, 24, 25 },
                { 16, 17, 18, 19, 20 },
                { 11, 12, 13, 14, 15 },
                { 6, 7, 8, 9, 10 },
                { 1, 2, 3, 4, 5 }
            };
        this.positions = new Vector3[this.maxTilesXY * this.maxTilesXY];
        for (int index1 = 0; index1 < this.maxTilesXY; ++index1)
        {
            for (int index2 = 0; index2 < this.maxTilesXY; ++index2)
            {
                // pinakas is indexed [y, x]; for size 3 the cell at x = 2, y = 0 reads pinakas[0,
                // 2] = 9, the hidden piece.
                this.numberPos = this.pinakas[index2, index1];
                print(this.numberPos);
                // Numbers start at 1, so numberPos - 1 picks both the prefab and the positions
                // slot; pieces needs N*N entries.
                GameObject piece = Object.Instantiate(this.pieces[this.numberPos - 1].gameObject, new Vector2(index1, index2), Quaternion.identity) as GameObject;
                this.k = piece.transform.position;
                if (index1 == this.maxTilesXY - 1 && index2 == 0)
                {
                    piece.renderer.enabled = false;
                    piece.collider2D.enabled = false;
                }
                this.positions[this.numberPos - 1] = this.k;
            }
        }
    }

    private void Update()
    {
    }
}
