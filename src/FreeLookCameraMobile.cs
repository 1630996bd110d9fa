/*
 * Drives a camera that normally trails the Player-tagged object from above and behind, and lets a
 * tap switch it into a free-look mode with on-screen pan and zoom buttons. OnGUI draws the buttons
 * and flips onView. Update drops back to follow mode on movement input or after a timeout, then
 * calls updateCamera to move the camera for the current mode. Pan limits come from the NW and SE
 * tagged objects, read once in Start, and every pan or zoom pushes cameraLastMove forward, which
 * keeps free-look open.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class FreeLookCameraMobile : MonoBehaviour
{

    public Texture up;
    public Texture down;
    public Texture left;
    public Texture right;
    public Texture zoomin;
    public Texture zoomout;



    private Vector3 cameraTarget;
    private Transform target;
    /// <summary>
    /// While Time.time is below this, free-look first glides the camera over the player; it is set
    /// to half a second after entering free-look.
    /// </summary>
    public float adjustTime;

    public GUISkin customSkin;
    /// <summary>
    /// Set once from the screen size in Start, so a later resize keeps the old layout; integer
    /// division, e.g. 1085 / 10 = 108.
    /// </summary>
    float w10;
    /// <summary>
    /// Tenth of the screen height; most button sizes and offsets are multiples of it, so a 2 × h10
    /// button on a 1080-high screen is 216 pixels.
    /// </summary>
    float h10;

    public bool onView = true;

    /// <summary>
    /// Base for the free-look timeout. Starting at -3 with freezeUpdateTime 3 puts the limit at 0,
    /// already past at any positive Time.time, so Update keeps follow mode until a tap sets it.
    /// </summary>
    float cameraLastMove = -3f;
    float freezeUpdateTime = 3.0f;

    /// <summary>
    /// Pan bounds, overwritten in Start: NW supplies minX and maxZ, SE supplies maxX and minZ.
    /// </summary>
    float minX = 10f;
    float maxX = 10f;
    float minZ = 10f;
    float maxZ = 10f;

    // Use this for initialization
    void Start()
    {
        w10 = Screen.width / 10;
        h10 = Screen.height / 10;
        maxZ = GameObject.FindGameObjectWithTag("NW").transform.position.z;
        minX = GameObject.FindGameObjectWithTag("NW").transform.position.x;
        minZ = GameObject.FindGameObjectWithTag("SE").transform.position.z;
        maxX = GameObject.FindGameObjectWithTag("SE").transform.position.x;

        // Always starts in follow mode, whatever the inspector value is.
        onView = false;
        target = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void OnGUI()
    {
        // A clear background makes the buttons invisible, so only the textures drawn beneath them
        // show.
        GUI.backgroundColor = Color.clear;

        // Neither tap area works while Time.timeScale is zero.
        if (Time.timeScale > 0)
        {
            if (onView)
            {
                // In free-look, a large central tap area returns to follow mode.
                if (GUI.Button(new Rect(h10 * 2.5f, h10 * 2.5f, Screen.width - h10 * 5.0f, h10 * 5.0f), string.Empty))
                {
                    onView = false;
                }
            }
            else
            {
                // In follow mode, a tap area in the upper middle of the screen enters free-look.
                if (GUI.Button(new Rect(w10 * 2, w10, w10 * 6, h10 * 4), string.Empty))
                {
                    onView = true;
                    adjustTime = Time.time + 0.5f;
                    // With freezeUpdateTime at 3, free-look ends 8 seconds after this unless a
                    // button pushes the time further.
                    cameraLastMove = Time.time + 5.0f;

                }
            }
        }
        if (onView && Time.timeScale > 0)
        {

            #region buttons
            GUI.DrawTexture(new Rect(Screen.width - h10 * 2.5f, h10 * 0.5f, h10 * 2, h10 * 2), zoomin);
            if (GUI.Button(new Rect(Screen.width - h10 * 2.5f, h10 * 0.5f, h10 * 2, h10 * 2), string.Empty))
            {
                // Zoom in lowers the camera only while it is above height 3; zoom out raises it
                // only while it is below 20.
                if (3 < transform.position.y)
                {
                    // A click applies a single Lerp step, not the full 10 units: at deltaTime 0.02
                    // the factor is 0.16, so the camera moves about 1.6 units.
                    transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y - 10.0f, transform.position.z), Time.deltaTime * 8.0f);
                    cameraLastMove = Time.time + 5.0f;
                }
            }

            GUI.DrawTexture(new Rect(Screen.width - h10 * 5f, h10 * 0.5f, h10 * 2, h10 * 2), zoomout);
            if (GUI.Button(new Rect(Screen.width - h10 * 5f, h10 * 0.5f, h10 * 2, h10 * 2), string.Empty))
            {
                if (20 > transform.position.y)
                {
                    transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y + 10.0f, transform.position.z), Time.deltaTime * 8.0f);
                    cameraLastMove = Time.time + 5.0f;
                }
            }



            GUI.DrawTexture(new Rect(Screen.width / 2 - h10 * 1, h10 * 0.5f, h10 * 2, h10 * 2), up);
            if (GUI.Button(new Rect(Screen.width / 2 - h10 * 1, h10 * 0.5f, h10 * 2, h10 * 2), string.Empty))
            {
                // The bound is tested before the move, so one step can pass maxZ slightly; the
                // other three directions behave the same way.
                if (maxZ > transform.position.z)
                {
                    transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, transform.position.z + 5.0f), Time.deltaTime * 8.0f);
                    cameraLastMove = Time.time + 5.0f;
                }
            }

            GUI.DrawTexture(new Rect(Screen.width - h10 * 2.5f, Screen.height / 2 - h10, h10 * 2, h10 * 2), right);
            if (GUI.Button(new Rect(Screen.width - h10 * 2.5f, Screen.height / 2 - h10, h10 * 2, h10 * 2), string.Empty))
            {
                if (maxX > transform.position.x)
                {
                    transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x + 5.0f, transform.position.y, transform.position.z), Time.deltaTime * 8.0f);
                    cameraLastMove = Time.time + 5.0f;
                }

            }

            GUI.DrawTexture(new Rect(h10 * 0.5f, Screen.height / 2 - h10, h10 * 2, h10 * 2), left);
            if (GUI.Button(new Rect(h10 * 0.5f, Screen.height / 2 - h10, h10 * 2, h10 * 2), string.Empty))
            {
                if (minX < transform.position.x)
                {
                    transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x - 5.0f, transform.position.y, transform.position.z), Time.deltaTime * 8.0f);
                    cameraLastMove = Time.time + 5.0f;
                }

            }

            GUI.DrawTexture(new Rect(Screen.width / 2 - h10 * 1.0f, Screen.height - h10 * 2.5f, h10 * 2, h10 * 2), down);
            if (GUI.Button(new Rect(Screen.width / 2 - h10 * 1.0f, Screen.height - h10 * 2.5f, h10 * 2, h10 * 2), string.Empty))
            {
                if (minZ < transform.position.z)
                {
                    transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5.0f), Time.deltaTime * 8.0f);
                    cameraLastMove = Time.time + 5.0f;
                }

            }
            #endregion

        }



        // Integer division happens before scaling: a 1080-pixel height gives 10 × 5 = 50 for
        // labels and boxes and 40 for buttons.
        GUI.skin.label.fontSize = (Screen.height / 100) * 5;
        GUI.skin.box.fontSize = (Screen.height / 100) * 5;
        GUI.skin.button.fontSize = (Screen.height / 100) * 4;

    }

    void Update()
    {
        // Any movement axis or direction button leaves free-look, so the camera resumes following.
        if (CrossPlatformInputManager.GetAxisRaw("Horizontal") != 0 || CrossPlatformInputManager.GetAxisRaw("Vertical") != 0 ||
            CrossPlatformInputManager.GetButton("up") || CrossPlatformInputManager.GetButton("down") ||
            CrossPlatformInputManager.GetButton("left") || CrossPlatformInputManager.GetButton("right"))
        {
            onView = false;
        }

        if (Time.time > cameraLastMove + freezeUpdateTime)
        {
            onView = false;
        }

        updateCamera();
    }

    public void updateCamera()
    {
        if (onView)
        {
            // After the half-second glide, free-look leaves the camera wherever the buttons put
            // it.
            if (Time.time < adjustTime)
            {
                cameraTarget = new Vector3(target.position.x, target.position.y + 6.0f, target.position.z);
                transform.position = Vector3.Lerp(transform.position, cameraTarget, Time.deltaTime * 8.0f);
                Quaternion targetRotation = Quaternion.LookRotation(target.position - transform.position);
                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 5.0f);
            }

        }
        else
        {
            // The follow offset is 4 up and 4 back along z; Lerp and Slerp ease toward it each
            // frame instead of snapping.
            cameraTarget = new Vector3(target.position.x, target.position.y + 4f, target.position.z - 4);
            transform.position = Vector3.Lerp(transform.position, cameraTarget, Time.deltaTime * 8.0f);
            Quaternion targetRotation = Quaternion.LookRotation(target.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 5.0f);
        }

    }
}
