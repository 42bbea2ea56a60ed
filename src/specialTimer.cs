/*
 * Tracks elapsed play time as hours, minutes and seconds, shows it in a text field, and derives a
 * score that falls by plusMultiply for each elapsed second from basescore. Once
 * LV1mission.isgoalall is set, time stops accumulating, so the clock and timescore freeze, and
 * getscore then adds score.h to the same formula.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class specialTimer : MonoBehaviour
{
    public Text timer;
    public float time;
    public int timescore;
    public int second;
    public int minute;
    public int hour;
    public Text getscoretext;
    public score score;
    public int basescore;
    public int plusMultiply;

    public specialTimer() => basescore = 1000;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        if (!LV1mission.isgoalall)
        {
            time += Time.deltaTime;
            // Example: basescore 1000, plusMultiply 2 and a clock at 0 : 1 : 5 give 1000 - 65*2 =
            // 870, and the result can go negative.
            timescore = basescore-(second + minute * 60 + hour * 3600)*plusMultiply;
        }
        timer.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(hour, " : "), minute), " : "), second);
        if (!(time < 1))
        {
            second++;
            time = 0.0f;
        }
        if (second >= 60)
        {
            minute++;
            second = 0;
        }
        if (minute >= 60)
        {
            hour++;
            minute = 0;
        }
    }
    
    public virtual void getscore()
    {
        Debug.Log(basescore-(second + minute * 60 + hour * 3600) * plusMultiply + score.h);
        getscoretext.text = RuntimeServices.op_Addition(basescore-(second + minute * 60 + hour * 3600) * plusMultiply + score.h, string.Empty);
    }
    
    public virtual void Main()
    {
    }
}
