/*
 * Queues popup requests and shows them one at a time on a single animated popup object. popUp and
 * popUpBonus register their own GameObject with the matching creator on the object named
 * Controller when they start, and they forward next() calls back to it. Each creator keeps its
 * queue and a running flag. BeginConversation adds an entry and starts showing only if nothing is
 * running, and each later next() shows and removes the front entry until the queue is empty. The
 * achievement popup loads its text and icon textures by id, and the bonus popup chooses between
 * two preloaded textures.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class popUp : MonoBehaviour
{
    private Transform myTransform;
    private float counter;
    public bool start;
    public popUp()
    {
    }

    /// <summary>
    /// Hands this popup's GameObject to popUpCreator, whose next() animates and retextures it. This
    /// must happen before the first BeginConversation, or next() has no target.
    /// </summary>
    public virtual void Start()
    {
        myTransform = transform;
        ((popUpCreator)GameObject.Find("Controller").GetComponent(typeof(popUpCreator))).myGameObject = gameObject;
    }

    /// <summary>
    /// Moves the popup's transform to a fixed world position rather than destroying it, so the same
    /// object stays registered for later popups.
    /// </summary>
    public virtual void killMe()
    {
        transform.position = new Vector3(1.698575f, -100, 320.3843f);
    }

    /// <summary>
    /// Lets the popup object ask the creator for the next queued entry. When the queue is empty,
    /// the creator clears running, and the next BeginConversation starts a new run.
    /// </summary>
    public virtual void next()
    {
        ((popUpCreator)GameObject.Find("Controller").GetComponent(typeof(popUpCreator))).next();
    }

    public virtual void Main()
    {
    }
}

[Serializable]
public class popUpCreator : MonoBehaviour
{
    /// <summary>
    /// Public so its state can be seen on the component. While true, BeginConversation only queues,
    /// and next() calls advance the queue.
    /// </summary>
    public bool running = false;

    /// <summary>
    /// Achievement ids waiting to be shown. Index 0 is the entry shown next, and it stays matched
    /// with the same index in listaIcon.
    /// </summary>
    private UnityScript.Lang.Array lista = new UnityScript.Lang.Array();

    /// <summary>
    /// Icon ids pushed together with lista, so both arrays always have the same length and order.
    /// </summary>
    private UnityScript.Lang.Array listaIcon = new UnityScript.Lang.Array();

    public GameObject myGameObject;
    public virtual void Start()
    {
    }

    /// <summary>
    /// Pushes the pair onto both queues. Showing starts at once only when no run is active;
    /// otherwise the pair waits until a later next() reaches it.
    /// </summary>
    public virtual void BeginConversation(int who, int icon)
    {
        Debug.Log(lista.length);
        lista.push(who);
        listaIcon.push(icon);
        if(!running)
        {
            running = true;
            next();
        }
    }

    /// <summary>
    /// running stays true until next() is called with an empty queue, or clearList.
    /// </summary>
    public virtual void next()
    {
        // The front entry is consumed only here, so one call shows exactly one popup.
        if(lista.length != 0)
        {
            // Stopping a clip that is still playing makes Play restart it from the beginning for
            // the new entry.
            if(myGameObject.GetComponent<Animation>().isPlaying)
            {
                myGameObject.GetComponent<Animation>().Stop();
            }
            myGameObject.GetComponent<Animation>().Play();
            ((popUpTextCTRL)myGameObject.GetComponentInChildren(typeof(popUpTextCTRL))).setNewTexture(
            Resources.Load("Popup/AchievementTextures/PNG/Achievement" + lista[0]) as Texture);
            ((popUpIconCTRL)myGameObject.GetComponentInChildren(typeof(popUpIconCTRL))).setNewIcon(
            Resources.Load("Popup/AchievementTextures/Icons/Icon" + listaIcon[0]) as Texture);
            // Both arrays lose their front entry together, which keeps achievement and icon ids
            // paired.
            lista.RemoveAt(0);
            listaIcon.RemoveAt(0);
        }
        else
        {
            running = false;
        }
    }

    /// <summary>
    /// Also resets running, since a popup cut off by a scene load never calls next().
    /// </summary>
    public virtual void clearList()
    {
        lista.clear();
        listaIcon.clear();
        running = false;
    }

    public virtual void Main()
    {
    }
}

[Serializable]
public class popUpIconCTRL : MonoBehaviour
{
    public popUpIconCTRL()
    {
    }

    public virtual void setNewIcon(Texture newTexture)
    {
        GetComponent<Renderer>().material.mainTexture = newTexture;
    }

    public virtual void Main()
    {
    }
}

[Serializable]
public class popUpTextCTRL : MonoBehaviour
{
    public popUpTextCTRL()
    {
    }

    public virtual void setNewTexture(Texture newTexture)
    {
        GetComponent<Renderer>().material.mainTexture = newTexture;
    }

    public virtual void Main()
    {
    }
}

[Serializable]
public class popUpBonus : MonoBehaviour
{
    private Transform myTransform;
    private float counter;
    public popUpBonus()
    {
    }

    public virtual void Start()
    {
        myTransform = transform;
        ((popUpBonusCreator)GameObject.Find("Controller").GetComponent(typeof(popUpBonusCreator))).myGameObject = gameObject;
    }

    public virtual void next()
    {
        ((popUpBonusCreator)GameObject.Find("Controller").GetComponent(typeof(popUpBonusCreator))).next();
    }

    public virtual void Main()
    {
    }
}

[Serializable]
public class popUpBonusCreator : MonoBehaviour
{
    /// <summary>
    /// Works like popUpCreator.running, but for the bonus popup queue.
    /// </summary>
    public bool running = false;

    /// <summary>
    /// Holds bonus type codes as boxed ints, and next() unboxes them. popUpBonusCTRL acts on 1 and
    /// 2.
    /// </summary>
    public UnityScript.Lang.Array lista;

    public GameObject myGameObject;
    public popUpBonusCreator()
    {
        lista = new UnityScript.Lang.Array();
    }

    /// <summary>
    /// Queues one bonus type and starts showing it right away only if no bonus run is active.
    /// </summary>
    public virtual void BeginConversation(int who)
    {
        lista.push(who);
        if(!running)
        {
            running = true;
            next();
        }
    }

    /// <summary>
    /// Restarts the registered bonus popup's animation, gives the front bonus type to
    /// popUpBonusCTRL and removes it. With an empty queue, it ends the run instead.
    /// </summary>
    public virtual void next()
    {
        if(lista.length != 0)
        {
            if(myGameObject.GetComponent<Animation>().isPlaying)
            {
                myGameObject.GetComponent<Animation>().Stop();
            }
            myGameObject.GetComponent<Animation>().Play();
            ((popUpBonusCTRL)myGameObject.GetComponentInChildren(typeof(popUpBonusCTRL))).setNewTexture((int)lista[0]);
            lista.RemoveAt(0);
        }
        else
        {
            running = false;
        }
    }

    public virtual void clearList()
    {
        // Clearing the queue and resetting running means the next BeginConversation starts showing
        // at once.
        lista.clear();
        running = false;
    }

    public virtual void Main()
    {
    }
}

[Serializable]
public class popUpBonusCTRL : MonoBehaviour
{
    private Texture bonusMetersTexture;
    private Texture bonusCoinsTexture;
    public popUpBonusCTRL()
    {
    }

    /// <summary>
    /// Both textures are loaded here, so setNewTexture must not be called before Start or it
    /// assigns null.
    /// </summary>
    public virtual void Start()
    {
        bonusMetersTexture = Resources.Load("PopupBonus/BonusTextures/metersBonus") as Texture;
        bonusCoinsTexture = Resources.Load("PopupBonus/BonusTextures/coinsBonus") as Texture;
    }

    /// <summary>
    /// 1 selects the meters texture and 2 the coins texture. Any other value leaves the material's
    /// current texture as it is.
    /// </summary>
    public virtual void setNewTexture(int bonusType)
    {
        if(bonusType == 1)
        {
            GetComponent<Renderer>().material.mainTexture = bonusMetersTexture;
        }
        else
        {
            if(bonusType == 2)
            {
                GetComponent<Renderer>().material.mainTexture = bonusCoinsTexture;
            }
        }
    }

    public virtual void Main()
    {
    }
}
