/*
 * Runs a sliding tile puzzle: Start spawns each tile prefab at its listed coordinates and turns
 * the last one into the hidden empty slot. On each left-button release, Update moves a clicked
 * piece into the empty slot when they are one unit apart. It then rebuilds the piece order by
 * scanning nine grid positions, reads each piece's number from its name, and counts inversions to
 * log solvability.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Puzzle : MonoBehaviour
{
    public Sprite[] face;
    private RaycastHit2D hit;
    private Vector2 pos;
    private Vector2 posEmpty;
    private Vector2 posTemp;
    private float dist;
    private Transform emptySlot;
    public List<GameObject> tiles = new List<GameObject>();
    public List<GameObject> movedTiles = new List<GameObject>();
    public List<int> posX = new List<int>();
    public List<int> posY = new List<int>();
    public List<int> seira = new List<int>();
    private int posa;
    private int indexOf;
    private int indexOf2;
    private int poioInd;
    private int anastrofes;
    public int[] numSeSeira;

    private void Start()
    {
        // posa is the last index; tiles, posX and posY are read in parallel, and face needs posa
        // entries.
        this.posa = this.tiles.Count - 1;
        for (int index = 0; index <= this.posa; ++index)
        {
            GameObject tile = Object.Instantiate(this.tiles[index], new Vector2(this.posX[index], this.posY[index]), Quaternion.identity) as GameObject;
            if ((Vector2)tile.transform.position == new Vector2(this.posX[index], this.posY[index]))
                this.movedTiles.Add(tile);
            if (index < this.posa)
            {
                // Removing the Clone suffix leaves the prefab name, which Update parses as the
                // piece's number.
                tile.name = tile.name.Replace("(Clone)", string.Empty);
                tile.tag = "piece";
                tile.GetComponent<SpriteRenderer>().sprite = this.face[index];
            }
            else
            {
                tile.tag = "emptySlot";
                tile.name = "keno";
                this.emptySlot = tile.transform;
                tile.collider2D.enabled = false;
                tile.renderer.enabled = false;
            }
        }
    }

    private void Update()
    {
        if (!Input.GetMouseButtonUp(0))
            return;
        this.hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
        // Only colliders tagged piece react; Start disabled the empty slot's collider, so it is
        // not hit.
        if (this.hit.collider == null || this.hit.collider.tag != "piece")
            return;
        this.pos = this.hit.collider.transform.position;
        this.posEmpty = this.emptySlot.position;
        this.dist = Vector2.Distance(this.pos, this.posEmpty);
        // Distance exactly 1 means orthogonal neighbours on the unit grid; diagonal ones are about
        // 1.414 apart and do nothing.
        if (this.dist == 1f)
        {
            this.posTemp = this.pos;
            this.hit.collider.transform.position = this.posEmpty;
            this.emptySlot.position = this.posTemp;
        }
        this.seira.Clear();
        GameObject[] gameObjectsWithTag = GameObject.FindGameObjectsWithTag("piece");
        // Walks the first nine posX/posY entries in order, so seira lists piece numbers in grid
        // order without the empty cell; a name that fails to parse adds 0.
        for (int index1 = 0; index1 < 9; ++index1)
        {
            foreach (GameObject piece in gameObjectsWithTag)
            {
                if ((Vector2)piece.transform.position == new Vector2(this.posX[index1], this.posY[index1]))
                {
                    int result;
                    int.TryParse(piece.name, out result);
                    this.seira.Add(result);
                }
            }
        }
        this.numSeSeira = this.seira.ToArray();
        this.anastrofes = 0;
        for (int i = 0; i < this.seira.Count; ++i)
        {
            // Counts larger values that come before this one, which is the inversion count.
            // IndexOf finds the first match, so it assumes the values are distinct. For the order
            // 2,1,3 the count is 1, which is odd.
            this.anastrofes += this.seira.Count(n => n > this.seira[i] && this.seira.IndexOf(n) < this.seira.IndexOf(this.seira[i]));
        }
        print(this.anastrofes);
        // With nine cells, an odd grid width, an even inversion count is the solvability test.
        if (this.anastrofes % 2 == 0)
            print("puzzle is solvable");
        else
            print("puzzle is not solvable");
    }

    private bool IsSolvable() => false;

    private void CheckGiaLisi(int seira)
    {
        if (this.movedTiles[seira] != this.tiles[seira])
            return;
        print("ok" + this.movedTiles[seira].name);
    }
}
