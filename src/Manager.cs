/*
 * Fills a list with nine tiles on start, then each frame filters it with predicates and logs the
 * results.
 */
using System.Collections.Generic;
using UnityEngine;

public class Manager : MonoBehaviour
{
    public List<Tile> tilesList = new List<Tile>();

    private void Start()
    {
        for (int index = 0; index < 9; ++index)
        {
            Tile tile = new Tile();
            tile.tileNumber = index;
            tile.tileName = "name" + index;
            tile.tposX = index;
            tile.tposY = index;
            this.tilesList.Add(tile);
        }
        Debug.Log("List contains " + this.tilesList.Count + " entries.");
    }

    private void Update()
    {
        // Tiles 6, 7 and 8 pass tileNumber > 5, so this logs 3, and Find below returns tile 6,
        // named name6.
        List<Tile> all = this.tilesList.FindAll(ni => ni.tileNumber > 5);
        Debug.Log(all.Count);
        // tposX equals the index, so its largest value is 8 and this list is always empty.
        List<Tile> tileList = this.tilesList.FindAll(ni => ni.tileNumber > 5 && ni.tposX > 8f);
        Tile tile = this.tilesList.Find(ni => ni.tileNumber > 5);
        Debug.Log("firstMatchedItem: " + tile.tileName);
    }

    public struct Tile
    {
        public int tileNumber;
        public string tileName;
        public float tposX;
        public float tposY;
    }
}
