/*
 * Wraps one integer count in a class so it is passed by reference.
 */
using UnityEngine;

public class TipCount
{
    public int count = new int();

    public TipCount(int num)
    {
        count = num;
    }
}
