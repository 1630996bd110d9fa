/*
 * Implements a costume chest: when the tagged player is near and presses Dash, the costume id is
 * saved through LoadSave, a banner with the costume name appears, and the chest destroys itself
 * about three seconds later. LateUpdate handles input before recomputing nearness, so a press uses
 * the previous frame's proximity. OnGUI draws either the banner or a prompt above the chest.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Chest : MonoBehaviour
{
    public Texture t_levels_stats;
    public Texture t_message_costume;

    // VIP
    bool message;
    public int costumeId;
    public string costumeName;

    // Player
    Transform player;

    // Control
    bool onNear;

    //Visual
    Transform toTrack;
    public Texture tex;
    Rect rect;
    float w10;
    float h10;
    float messageTime = 3;
    float openDistance = 1.5f;
    float above = 0.95f;

    void Awake()
    {
        // An already owned costume removes the chest; Destroy is deferred, so the rest of Awake
        // still runs.
        if (LoadSave.checkCostumes(costumeId))
        {
            Destroy(gameObject);
        }
        // Visual
        w10 = Screen.width / 10;
        h10 = Screen.height / 10;
        rect.width = tex.width;
        rect.height = tex.height;
        toTrack = transform;

        

        above = 1.3f;
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void LateUpdate()
    {
        Conntrols();
        CheckStatus();

        if (message && Time.time > messageTime)
        {
            Destroy(gameObject);
        }
    }

    void CheckStatus()
    {
        // Distance is measured to a point one unit above the chest's origin.
        float distance = (player.position - new Vector3(transform.position.x, transform.position.y + 1, transform.position.z)).magnitude;

        if (distance < openDistance)
        {
            onNear = true;
        }
        else
        {
            onNear = false;
        }
    }

    void Conntrols()
    {
        if (onNear && !message && CrossPlatformInputManager.GetButtonDown("Dash"))
        {
            LoadSave.addCostume(costumeId);

            // messageTime starts at 3, so this turns it into a deadline: picked up at 10 s, the
            // chest is destroyed after 13 s.
            messageTime += Time.time;
            message = true;
        }
    }

    void OnGUI()
    {
        // Integer division: a 1080 px height gives 10 * 5 = 50.
        GUI.skin.label.fontSize = (Screen.height / 100) * 5;

        if (message)
        {
            GUI.DrawTexture(new Rect(Screen.width / 2 - w10 * 2, Screen.height / 2 - h10 * 4.4f, w10 * 4, h10 * 2.5f), t_levels_stats);

            GUI.DrawTexture(new Rect(Screen.width / 2 - w10 * 2, Screen.height / 2 - h10 * 4.4f, w10 * 4, h10 * 2.3f), t_message_costume);

            GUI.DrawTexture(new Rect(Screen.width / 2 - w10 * 1.5f, Screen.height / 2 - h10 * 1.9f, w10 * 3, h10 * 1), t_levels_stats);
            GUI.Label(new Rect(Screen.width / 2 - w10 * 1.5f, Screen.height / 2 - h10 * 1.9f, w10 * 3, h10 * 1), costumeName);            
        }

        else if (onNear)
        {
            Vector3 visualPos = toTrack.position;
            visualPos.y += above;
            visualPos = Camera.main.WorldToScreenPoint(visualPos);

            // WorldToScreenPoint counts y from the bottom, GUI from the top.
            visualPos.y = Screen.height - visualPos.y; // Invert Y

            rect.width = Screen.width / 4f;
            rect.height = Screen.width / 17f;

            rect.x = visualPos.x - rect.width / 2;
            rect.y = visualPos.y - rect.height / 2;

            GUI.DrawTexture(rect, tex);
        }
    }
}
