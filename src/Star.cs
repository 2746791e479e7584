/*
 * Shows a rating by giving the first value images the filled sprite and the rest the background
 * sprite.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Star : MonoBehaviour
{
    public List<Image> values;

    public Sprite valueSp;
    public Sprite bgSp;

    public void setValue(int value)
    {
        // value is clamped to 0..values.Count, so 5 with three images fills all three.
        if (value < 0) value = 0;
        if (value > values.Count) value = values.Count;

        for (int i = 0; i < values.Count; i++)
        {
            if (i < value)
                values[i].overrideSprite = valueSp;
            else
                values[i].overrideSprite = bgSp;
        }
    }
}
