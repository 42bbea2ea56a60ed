using UnityEngine;

[System.Serializable]
public class pass : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Any player entry sets the global LV1mission.isgoalall; it stays set, and later entries
    /// change nothing.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Debug.Log("Hint");
            LV1mission.isgoalall = true;
            Debug.Log("win");
        }
    }
}
