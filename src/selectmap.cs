/*
 * Level-select screen. It fades an overlay image out on entry and shows or hides chapter, level
 * and explanation panels through button handlers. Before loading the chosen scene, or scene 0, it
 * fades the overlay back in.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class selectmap : MonoBehaviour {
    public UnityEngine.UI.RawImage turn;
    
    bool isstart;
    /// <summary>
    /// Starts as true so the fade-in runs from the first frame.
    /// </summary>
    bool enter=true;
    bool isback;
    
    /// <summary>
    /// Scene index that loads once the fade-out finishes.
    /// </summary>
    int startlevel;
    
    public float blackspeed=1;
    
    public GameObject chapterplan;
    
    public GameObject specialplan;
    
    public GameObject lv1plan;
    
    public GameObject lv2plan;
    
    public GameObject lv3plan;
    
    public GameObject lv4plan;
    
    public GameObject lv5plan;
    
    public GameObject bossplan;
    
    public GameObject explanplan;

    public virtual void Start() {
        
        // The overlay begins fully opaque so the entry fade reveals the screen.
        Color color = turn.color;
        color.a = 1;
        turn.color = color;
    }

    public virtual void Update()
    {
        if (enter == true)
        {
            turn.enabled = true;
            Color color = turn.color;
            color.a = turn.color.a -blackspeed* Time.deltaTime;
            turn.color = color;
            // At zero the overlay is disabled so it is no longer drawn.
            if (!(turn.color.a > 0))
            {
                enter = false;
                Color color2 = turn.color;
                color2.a = 0;
                turn.color = color2;
                turn.enabled = false;
            }
        }
        if (isstart == true)
        {
            turn.enabled = true;
            Color color = turn.color;
            color.a = turn.color.a + blackspeed*Time.deltaTime;
            turn.color = color;
            // isstart is never cleared, so LoadLevel is called each frame until the scene
            // switches.
            if (!(turn.color.a < 1))
            {
                Application.LoadLevel(startlevel);
                
            }
		}
        if (isback == true)
        {
            turn.enabled = true;
            Color color = turn.color;
            color.a = turn.color.a + blackspeed * Time.deltaTime;
            turn.color = color;
            if (!(turn.color.a < 1))
            {
                // back always returns to scene index 0.
                Application.LoadLevel(0);
            }
		}
	}
    
    public virtual void back()
    {
        isback = true;
        
    }
    
    /// <summary>
    /// The chapter and special panels are mutually exclusive: each handler shows one and hides the
    /// other.
    /// </summary>
    public virtual void chapterplanB()
    {
        chapterplan.SetActive(true);
        specialplan.SetActive(false);
    }
    
    public virtual void specialplanB()
    {
        chapterplan.SetActive(false);
        specialplan.SetActive(true);
    }
    
    /// <summary>
    /// Fixed mapping: lv1start loads scene 2, lv2start loads scene 3 and bossstart loads scene 4.
    /// </summary>
    public virtual void lv1start()
    {
        startlevel = 2;
        isstart = true;
    }
    
    /// <summary>
    /// Each open and back pair only toggles its own detail panel and starts no level.
    /// </summary>
    public virtual void lv1open()
    {
        lv1plan.SetActive(true);
    }

    public virtual void lv1back()
    {
        lv1plan.SetActive(false);
    }
    
    public virtual void lv2start()
    {
        startlevel = 3;
        isstart = true;
    }

    public virtual void lv2open()
    {
        lv2plan.SetActive(true);
    }
    
    public virtual void lv2back()
    {
        lv2plan.SetActive(false);
    }
    
    public virtual void lv3open()
    {
        lv3plan.SetActive(true);
    }

    public virtual void lv3back()
    {
        lv3plan.SetActive(false);
    }

    public virtual void lv4open()
    {
        lv4plan.SetActive(true);
    }
    
    public virtual void lv4back()
    {
        lv4plan.SetActive(false);
    }

    public virtual void lv5open()
    {
        lv5plan.SetActive(true);
    }
    
    public virtual void lv5back()
    {
        lv5plan.SetActive(false);
    }
    
    public virtual void bossstart()
    {
        startlevel = 4;
        isstart = true;
    }

    public virtual void bossopen()
    {
        bossplan.SetActive(true);
    }
    
    public virtual void bossback()
    {
        bossplan.SetActive(false);
    }
    
    public virtual void explanopen()
    {
        explanplan.SetActive(true);
    }
    
    public virtual void explanback()
    {
        explanplan.SetActive(false);
    }

    /// <summary>
    /// General form of the start handlers: any scene index passed in is loaded after the same fade.
    /// </summary>
    public virtual void startgame(int lv)
    {
        startlevel = lv;
        isstart = true;
    }
}
