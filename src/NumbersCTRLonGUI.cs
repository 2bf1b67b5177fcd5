/*
 * Writes a whole number as six on-screen digits, using NumberChangeronGUI children named
 * number_100000, number_10000, number_1000, number_100, number_10 and number_1 under this object.
 * updatePoints goes from the highest place to the lowest and takes each chosen digit's value off
 * its local copy of number, so each lower place sees only what is left. Only values 0 to 9 are
 * ever passed on, so this path never hides a digit; places below the number's size show the 0
 * texture, and 42 appears as 000042. A missing child is skipped without logging.
 */
using System;
using UnityEngine;

[Serializable]
public class NumbersCTRLonGUI : MonoBehaviour
{
    /// <summary>
    /// Cached in Awake and used as the root of every child lookup by name in updatePoints.
    /// </summary>
    private Transform myTransform;
    public NumbersCTRLonGUI()
    {
    }

    public virtual void Awake()
    {
        myTransform = transform;
    }

    /// <summary>
    /// Worked trace for 258093: the 100000 place gets 2, leaving 58093. The 10000 place gets 5,
    /// leaving 8093. The 1000 place gets 8, leaving 93. The 100 place gets 0. The 10 place gets 9,
    /// leaving 3. The 1 place gets 3. A zero or negative input sends 0 to every child that is
    /// present.
    /// </summary>
    public virtual void updatePoints(int number)
    {
        // The child must exist and the number must reach 100000. Otherwise an existing child is
        // set to 0 through the else branch, and number is left unchanged for the places below.
        if (number >= 100000 && myTransform.Find("number_100000") != null)
        {
            NumberChangeronGUI i = (NumberChangeronGUI)myTransform.Find("number_100000").GetComponent(typeof(NumberChangeronGUI));
            // The if-chain tests the quotient from 9 downward. 258093 / 100000f is 2.58093, so the
            // first match is the test for 2. A value that entered the block is at least 100000, so
            // the test for 1 catches anything lower.
            if (number / 100000f >= 9)
            {
                i.NumberValue(9);
                // Taking off the place's share gives the next block only the lower digits. This
                // order of blocks, from the highest place to the lowest, is required for correct
                // digits.
                number -= 900000;
            }
            else if (number / 100000f >= 8)
            {
                i.NumberValue(8);
                number -= 800000;
            }
            else if (number / 100000f >= 7)
            {
                i.NumberValue(7);
                number -= 700000;
            }
            else if (number / 100000f >= 6)
            {
                i.NumberValue(6);
                number -= 600000;
            }
            else if (number / 100000f >= 5)
            {
                i.NumberValue(5);
                number -= 500000;
            }
            else if (number / 100000f >= 4)
            {
                i.NumberValue(4);
                number -= 400000;
            }
            else if (number / 100000f >= 3)
            {
                i.NumberValue(3);
                number -= 300000;
            }
            else if (number / 100000f >= 2)
            {
                i.NumberValue(2);
                number -= 200000;
            }
            else if (number / 100000f >= 1)
            {
                i.NumberValue(1);
                number -= 100000;
            }
        }
        else if (myTransform.Find("number_100000") != null)
            ((NumberChangeronGUI)myTransform.Find("number_100000").GetComponent(typeof(NumberChangeronGUI))).NumberValue(0);
        // Ten-thousands place. When number_10000 is missing, nothing is subtracted, so the
        // thousands block receives a value that still includes the ten-thousands part.
        if (number >= 10000 && myTransform.Find("number_10000") != null)
        {
            NumberChangeronGUI k = (NumberChangeronGUI)myTransform.Find("number_10000").GetComponent(typeof(NumberChangeronGUI));
            // For 58093 the quotient is 5.8093, so 5 is sent and 50000 is subtracted, leaving
            // 8093.
            if (number / 10000f >= 9)
            {
                k.NumberValue(9);
                number -= 90000;
            }
            else if (number / 10000f >= 8)
            {
                k.NumberValue(8);
                number -= 80000;
            }
            else if (number / 10000f >= 7)
            {
                k.NumberValue(7);
                number -= 70000;
            }
            else if (number / 10000f >= 6)
            {
                k.NumberValue(6);
                number -= 60000;
            }
            else if (number / 10000f >= 5)
            {
                k.NumberValue(5);
                number -= 50000;
            }
            else if (number / 10000f >= 4)
            {
                k.NumberValue(4);
                number -= 40000;
            }
            else if (number / 10000f >= 3)
            {
                k.NumberValue(3);
                number -= 30000;
            }
            else if (number / 10000f >= 2)
            {
                k.NumberValue(2);
                number -= 20000;
            }
            else if (number / 10000f >= 1)
            {
                k.NumberValue(1);
                number -= 10000;
            }
        }
        else if (myTransform.Find("number_10000") != null)
            ((NumberChangeronGUI)myTransform.Find("number_10000").GetComponent(typeof(NumberChangeronGUI))).NumberValue(0);
        // Thousands place. For 8093 the quotient is 8.093, so 8 is sent and 8000 is subtracted,
        // leaving 93.
        if (number >= 1000 && myTransform.Find("number_1000") != null)
        {
            NumberChangeronGUI p = (NumberChangeronGUI)myTransform.Find("number_1000").GetComponent(typeof(NumberChangeronGUI));
            if (number / 1000f >= 9)
            {
                p.NumberValue(9);
                number -= 9000;
            }
            else if (number / 1000f >= 8)
            {
                p.NumberValue(8);
                number -= 8000;
            }
            else if (number / 1000f >= 7)
            {
                p.NumberValue(7);
                number -= 7000;
            }
            else if (number / 1000f >= 6)
            {
                p.NumberValue(6);
                number -= 6000;
            }
            else if (number / 1000f >= 5)
            {
                p.NumberValue(5);
                number -= 5000;
            }
            else if (number / 1000f >= 4)
            {
                p.NumberValue(4);
                number -= 4000;
            }
            else if (number / 1000f >= 3)
            {
                p.NumberValue(3);
                number -= 3000;
            }
            else if (number / 1000f >= 2)
            {
                p.NumberValue(2);
                number -= 2000;
            }
            else if (number / 1000f >= 1)
            {
                p.NumberValue(1);
                number -= 1000;
            }
        }
        else if (myTransform.Find("number_1000") != null)
            ((NumberChangeronGUI)myTransform.Find("number_1000").GetComponent(typeof(NumberChangeronGUI))).NumberValue(0);
        // Hundreds place. A remainder of 93 is below 100, so when the child exists it is given 0
        // through the else branch, and number stays 93.
        if (number >= 100 && myTransform.Find("number_100") != null)
        {
            NumberChangeronGUI q = (NumberChangeronGUI)myTransform.Find("number_100").GetComponent(typeof(NumberChangeronGUI));
            // For 640, the quotient is 6.4, so 6 is sent and 600 is subtracted, leaving 40.
            if (number / 100f >= 9)
            {
                q.NumberValue(9);
                number -= 900;
            }
            else if (number / 100f >= 8)
            {
                q.NumberValue(8);
                number -= 800;
            }
            else if (number / 100f >= 7)
            {
                q.NumberValue(7);
                number -= 700;
            }
            else if (number / 100f >= 6)
            {
                q.NumberValue(6);
                number -= 600;
            }
            else if (number / 100f >= 5)
            {
                q.NumberValue(5);
                number -= 500;
            }
            else if (number / 100f >= 4)
            {
                q.NumberValue(4);
                number -= 400;
            }
            else if (number / 100f >= 3)
            {
                q.NumberValue(3);
                number -= 300;
            }
            else if (number / 100f >= 2)
            {
                q.NumberValue(2);
                number -= 200;
            }
            else if (number / 100f >= 1)
            {
                q.NumberValue(1);
                number -= 100;
            }
        }
        else if (myTransform.Find("number_100") != null)
            ((NumberChangeronGUI)myTransform.Find("number_100").GetComponent(typeof(NumberChangeronGUI))).NumberValue(0);
        // Tens place. For 93, 93 / 10f is 9.3, so 9 is sent and number becomes 3.
        if (number >= 10 && myTransform.Find("number_10") != null)
        {
            NumberChangeronGUI r = (NumberChangeronGUI)myTransform.Find("number_10").GetComponent(typeof(NumberChangeronGUI));
            if (number / 10f >= 9)
            {
                r.NumberValue(9);
                number -= 90;
            }
            else if (number / 10f >= 8)
            {
                r.NumberValue(8);
                number -= 80;
            }
            else if (number / 10f >= 7)
            {
                r.NumberValue(7);
                number -= 70;
            }
            else if (number / 10f >= 6)
            {
                r.NumberValue(6);
                number -= 60;
            }
            else if (number / 10f >= 5)
            {
                r.NumberValue(5);
                number -= 50;
            }
            else if (number / 10f >= 4)
            {
                r.NumberValue(4);
                number -= 40;
            }
            else if (number / 10f >= 3)
            {
                r.NumberValue(3);
                number -= 30;
            }
            else if (number / 10f >= 2)
            {
                r.NumberValue(2);
                number -= 20;
            }
            else if (number / 10f >= 1)
            {
                r.NumberValue(1);
                number -= 10;
            }
        }
        else if (myTransform.Find("number_10") != null)
            ((NumberChangeronGUI)myTransform.Find("number_10").GetComponent(typeof(NumberChangeronGUI))).NumberValue(0);
        // Units place. Dividing by 1f leaves the value as it is, so the chain just finds the digit
        // k equal to number when number is 1 to 9. The decrements at the end do not affect any
        // output.
        if (number >= 1 && myTransform.Find("number_1") != null)
        {
            NumberChangeronGUI s = (NumberChangeronGUI)myTransform.Find("number_1").GetComponent(typeof(NumberChangeronGUI));
            // For a remainder of 3, the tests for 9 down to 4 fail, and the test for 3 sends 3.
            if (number / 1f >= 9)
            {
                s.NumberValue(9);
                number -= 9;
            }
            else if (number / 1f >= 8)
            {
                s.NumberValue(8);
                number -= 8;
            }
            else if (number / 1f >= 7)
            {
                s.NumberValue(7);
                number -= 7;
            }
            else if (number / 1f >= 6)
            {
                s.NumberValue(6);
                number -= 6;
            }
            else if (number / 1f >= 5)
            {
                s.NumberValue(5);
                number -= 5;
            }
            else if (number / 1f >= 4)
            {
                s.NumberValue(4);
                number -= 4;
            }
            else if (number / 1f >= 3)
            {
                s.NumberValue(3);
                number -= 3;
            }
            else if (number / 1f >= 2)
            {
                s.NumberValue(2);
                number -= 2;
            }
            else if (number / 1f >= 1)
            {
                s.NumberValue(1);
                number--;
            }
        }
        else if (myTransform.Find("number_1") != null)
            ((NumberChangeronGUI)myTransform.Find("number_1").GetComponent(typeof(NumberChangeronGUI))).NumberValue(0);
    }

    public virtual void Main()
    {
    }
}
