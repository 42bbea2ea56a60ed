/*
 * Makes the child Light pulse by ramping its intensity up to intensitymax and back down to
 * intensitymin, at a speed chosen randomly per instance.
 */
using UnityEngine;

[System.Serializable]
public class mushlight : MonoBehaviour
{
    Light lamp;
    public float growspeed = 0.3f;
    bool isweak;
    public float intensitymax = 1;
    public float intensitymin;

    void Start()
    {
        lamp = GetComponentInChildren(typeof(Light)) as Light;
        // This overwrites the inspector growspeed with a value drawn from the intensity range.
        growspeed = Random.Range(intensitymin, intensitymax);
    }

    void Update()
    {
        if (!isweak) lamp.intensity += growspeed * Time.deltaTime;
        if (lamp.intensity >= intensitymax) isweak = true;
        if (lamp.intensity <= intensitymin) isweak = false;

        if (isweak == true) lamp.intensity -= growspeed * Time.deltaTime;
    }
}
