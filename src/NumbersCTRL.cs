/*
 * Splits a whole number into decimal digits and sends each digit to a NumberChanger on a child
 * named for its place value, from number_100000 down to number_1. updatePoints handles the places
 * from highest to lowest and changes its local copy of number as it goes. Each place takes off its
 * own share before the next place runs, so each lower place sees only the remainder. A place whose
 * child is missing is skipped, and for every place except the hundred-thousands one, that case is
 * logged with the controller object's name.
 */
using System;
using UnityEngine;

[Serializable]
public class NumbersCTRL : MonoBehaviour
{
    /// <summary>
    /// Cached in Awake so that each child lookup in updatePoints starts from this object's
    /// transform.
    /// </summary>
    private Transform myTransform;
    public NumbersCTRL()
    {
    }

    public virtual void Awake()
    {
        myTransform = transform;
    }

    /// <summary>
    /// Worked trace for 4071: the 100000 and 10000 places get 0 because 4071 is below both. The
    /// 1000 place gets 4, leaving 71. The 100 place gets 0. The 10 place gets 7, leaving 1. The 1
    /// place gets 1. A zero or negative input fails every first test, so every child that is
    /// present gets 0.
    /// </summary>
    public virtual void updatePoints(int number)
    {
        // The digit is chosen only when the number reaches this place and the child exists. A
        // value below 100000 with the child present goes to the else branch and shows 0. A missing
        // child produces no log message here, unlike the places below.
        if (number >= 100000 && myTransform.Find("number_100000") != null)
        {
            NumberChanger i = (NumberChanger)myTransform.Find("number_100000").GetComponent(typeof(NumberChanger));
            // The float division picks the largest digit whose threshold the number reaches. For
            // 352000, 352000 / 100000f is 3.52, so the tests for 9 down to 4 fail and 3 is sent.
            // Because number >= 100000 here, at least the final test for 1 always matches.
            if (number / 100000f >= 9)
            {
                i.NumberValue(9);
                // Subtracting the place's share leaves only the lower digits for the blocks below.
                // For 352000 with digit 3, 300000 is taken off and 52000 remains.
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
            ((NumberChanger)myTransform.Find("number_100000").GetComponent(typeof(NumberChanger))).NumberValue(0);
        // The ten-thousands place follows the same pattern. If number_10000 does not exist, number
        // is left unchanged and a Debug.Log line names this controller, so lower places still
        // receive the tens of thousands in their value.
        if (number >= 10000 && myTransform.Find("number_10000") != null)
        {
            NumberChanger k = (NumberChanger)myTransform.Find("number_10000").GetComponent(typeof(NumberChanger));
            // For 52000 the quotient is 5.2, so 5 is sent and 50000 is subtracted, leaving 2000.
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
            ((NumberChanger)myTransform.Find("number_10000").GetComponent(typeof(NumberChanger))).NumberValue(0);
        else
            Debug.Log("None of numbers in numbers CTRL :" + myTransform.name);
        // Thousands place. With 4071 coming in, 4071 / 1000f is 4.071, so this child shows 4 and
        // number becomes 71.
        if (number >= 1000 && myTransform.Find("number_1000") != null)
        {
            NumberChanger p = (NumberChanger)myTransform.Find("number_1000").GetComponent(typeof(NumberChanger));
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
            ((NumberChanger)myTransform.Find("number_1000").GetComponent(typeof(NumberChanger))).NumberValue(0);
        else
            Debug.Log("None of numbers in numbers CTRL :" + myTransform.name);
        // Hundreds place. A remainder such as 71 is below 100, so the else branch sends 0 when the
        // child exists. A zero digit in the middle still reaches its child this way.
        if (number >= 100 && myTransform.Find("number_100") != null)
        {
            NumberChanger q = (NumberChanger)myTransform.Find("number_100").GetComponent(typeof(NumberChanger));
            // For 850, the quotient is 8.5, so 8 is sent and 800 is subtracted, leaving 50.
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
            ((NumberChanger)myTransform.Find("number_100").GetComponent(typeof(NumberChanger))).NumberValue(0);
        else
            Debug.Log("None of numbers in numbers CTRL :" + myTransform.name);
        // Tens place. For a remainder of 71, 71 / 10f is 7.1, so 7 is sent and number drops to 1.
        if (number >= 10 && myTransform.Find("number_10") != null)
        {
            NumberChanger r = (NumberChanger)myTransform.Find("number_10").GetComponent(typeof(NumberChanger));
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
            ((NumberChanger)myTransform.Find("number_10").GetComponent(typeof(NumberChanger))).NumberValue(0);
        else
            Debug.Log("None of numbers in numbers CTRL :" + myTransform.name);
        // Units place. The divisor is 1f, so each test is just number >= k. number is not read
        // after this block, so the subtractions here do not affect any output.
        if (number >= 1 && myTransform.Find("number_1") != null)
        {
            NumberChanger s = (NumberChanger)myTransform.Find("number_1").GetComponent(typeof(NumberChanger));
            // A remainder of 1 fails every test down to the last one, sends 1, and leaves number
            // at 0.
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
            ((NumberChanger)myTransform.Find("number_1").GetComponent(typeof(NumberChanger))).NumberValue(0);
        else
            Debug.Log("None of numbers in numbers CTRL :" + myTransform.name);
    }

    public virtual void Main()
    {
    }
}
