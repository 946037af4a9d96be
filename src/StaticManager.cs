using UnityEngine;

public class StaticManager : MonoBehaviour
{
    /// <summary>
    /// Shuffles in place from the last index down. Random.Range with int bounds excludes the upper
    /// bound, so an element never stays at its own index.
    /// </summary>
    public static void RandomizeColors(Color[] arr)
    {
        if (arr.Length <= 0)
            return;
        int index = arr.Length - 1;
        for (; index > 0; --index)
        {
            int num = Random.Range(0, index);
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
        int index = arr.Length - 1;
        for (; index > 0; --index)
        {
            int num = Random.Range(0, index);
            Sprite sprite = arr[index];
            arr[index] = arr[num];
            arr[num] = sprite;
        }
    }
}
