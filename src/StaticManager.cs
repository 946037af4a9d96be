using UnityEngine;

public class StaticManager : MonoBehaviour
{
    /// <summary>
    /// Shuffles in place from the last index down. Random.Range with int bounds excludes the upper
    /// bound, so the range takes in index and an element may also stay where it is.
    /// </summary>
    public static void RandomizeColors(Color[] arr)
    {
        if (arr.Length <= 0)
            return;
        for (int index = arr.Length - 1; index > 0; --index)
        {
            int num = Random.Range(0, index + 1);
            Color color = arr[index];
            arr[index] = arr[num];
            arr[num] = color;
        }
    }

    /// <summary>
    /// Same in-place shuffle as RandomizeColors, applied to sprites; a one-element array is left
    /// unchanged.
    /// </summary>
    public static void RandomizeSprites(Sprite[] arr)
    {
        if (arr.Length <= 0)
            return;
        for (int index = arr.Length - 1; index > 0; --index)
        {
            int num = Random.Range(0, index + 1);
            Sprite sprite = arr[index];
            arr[index] = arr[num];
            arr[num] = sprite;
        }
    }
}
