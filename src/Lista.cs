/*
 * Holds one private static helper that exchanges two GameObject entries of a list in place.
 */
using System.Collections.Generic;
using UnityEngine;

public class Lista : MonoBehaviour
{
    private static void Swap(List<GameObject> list, int index1, int index2)
    {
        GameObject go = list[index1];
        list[index1] = list[index2];
        list[index2] = go;
    }
}
