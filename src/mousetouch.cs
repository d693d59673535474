/*
 * Runs a call-and-answer music game. A left click on a named planet object moves the camera there,
 * shows that world's figures and hands the modal panel four callbacks. Each callback plays one of
 * the world's clips and remembers its index in lastNote. The four home callbacks send an answer
 * index to updateSuccessStatus, which compares it with lastNote, credits or charges the world
 * named in currWorld, and shows a random line from getPosResponse or getNegResponse. State is
 * shared through lastNote, currWorld, the counters and the static camera reference, and Start must
 * build the clip lists, callbacks and AudioSource before any click is handled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class mousetouch : MonoBehaviour
{
    /// <summary>
    /// Update shows this image when the object named Water is clicked, and setOthersInactive hides
    /// it for every other world; the other four world images follow the same pattern.
    /// </summary>
    public Image waterChar; 
    /// <summary>
    /// Looks the component up on every access instead of caching it; GetComponent returns the first
    /// AudioSource on the object, or null if there is none, so the note callbacks depend on the one
    /// Start adds.
    /// </summary>
    AudioSource source {
        get { return GetComponent<AudioSource>(); }
    }
    public Image earthChar; 
    public Image fireChar; 
    public Image ironChar; 
    public Image woodChar; 
    /// <summary>
    /// initiateWonWorld turns these on after a successful answer in that world, and this class only
    /// ever switches them on.
    /// </summary>
    public Image successWaterChar; 
    public Image successEarthChar; 
    public Image successFireChar; 
    public Image successIronChar; 
    public Image successWoodChar; 
    /// <summary>
    /// Each resource is shown together with its world's image on a click and hidden together with
    /// it by setOthersInactive.
    /// </summary>
    public GameObject waterResource;
    public GameObject earthResource;
    public GameObject fireResource;
    public GameObject ironResource;
    public GameObject woodResource;
    /// <summary>
    /// Activated when winCounter equals 5 after a success; loseScreen is activated when any one
    /// world's loss counter goes above 3.
    /// </summary>
    public GameObject winScreen;
    public GameObject loseScreen;
    /// <summary>
    /// Fetched once in Start; all dialog text and every set of choice callbacks go through this
    /// panel.
    /// </summary>
    ModalPanel modalPanel;

    /// <summary>
    /// Holds the clip index of the most recent world note, or -1 when there is nothing to answer;
    /// world notes set it, and home notes and returnHome reset it to -1.
    /// </summary>
    public int lastNote = -1;

    /// <summary>
    /// Decides which world initiateWonWorld and incrementLossCounter credit or charge and which
    /// response array is used; Update sets it on a hit and returnHome sets it back to "Home".
    /// </summary>
    public string currWorld = "Home";
    public float strength = 0.5f;

    /// <summary>
    /// These delegates wrap the play methods and are built once in Start, so the panel receives the
    /// same instances on every visit.
    /// </summary>
    private UnityEngine.Events.UnityAction waterPlayPhrase_1;
    private UnityEngine.Events.UnityAction waterPlayPhrase_2;
    private UnityEngine.Events.UnityAction waterPlayPhrase_3;
    private UnityEngine.Events.UnityAction waterPlayPhrase_4;
    private UnityEngine.Events.UnityAction woodPlayPhrase_1;
    private UnityEngine.Events.UnityAction woodPlayPhrase_2;
    private UnityEngine.Events.UnityAction woodPlayPhrase_3;
    private UnityEngine.Events.UnityAction woodPlayPhrase_4;
    private UnityEngine.Events.UnityAction homePlayPhrase_1;
    private UnityEngine.Events.UnityAction homePlayPhrase_2;
    private UnityEngine.Events.UnityAction homePlayPhrase_3;
    private UnityEngine.Events.UnityAction homePlayPhrase_4;
    private UnityEngine.Events.UnityAction earthPlayPhrase_1;
    private UnityEngine.Events.UnityAction earthPlayPhrase_2;
    private UnityEngine.Events.UnityAction earthPlayPhrase_3;
    private UnityEngine.Events.UnityAction earthPlayPhrase_4;
    private UnityEngine.Events.UnityAction ironPlayPhrase_1;
    private UnityEngine.Events.UnityAction ironPlayPhrase_2;
    private UnityEngine.Events.UnityAction ironPlayPhrase_3;
    private UnityEngine.Events.UnityAction ironPlayPhrase_4;
    private UnityEngine.Events.UnityAction firePlayPhrase_1;
    private UnityEngine.Events.UnityAction firePlayPhrase_2;
    private UnityEngine.Events.UnityAction firePlayPhrase_3;
    private UnityEngine.Events.UnityAction firePlayPhrase_4;
    /// <summary>
    /// Wraps returnHome; Update passes it to the modal panel after every raycast hit.
    /// </summary>
    private UnityEngine.Events.UnityAction goHome;
    /// <summary>
    /// Static, so every instance of this class shares it; Start assigns it from the object named
    /// "Main Camera", and moveCamPos moves only this object while Update casts rays from
    /// Camera.main.
    /// </summary>
    private static GameObject sceneCam;

    /// <summary>
    /// Sixteen clips per world, assigned in the Inspector and copied into the matching list in
    /// Start; the lists keep the clip references held at that moment, so a field changed after
    /// Start is not seen by them.
    /// </summary>
    public AudioClip waterSound1,   waterSound2,  waterSound3,  waterSound4,  waterSound5,  waterSound6,  waterSound7,  waterSound8, 
                     waterSound9,  waterSound10, waterSound11, waterSound12, waterSound13, waterSound14, waterSound15, waterSound16;
    public AudioClip woodSound1,   woodSound2,  woodSound3,  woodSound4,  woodSound5,  woodSound6,  woodSound7,  woodSound8, 
                     woodSound9,  woodSound10, woodSound11, woodSound12, woodSound13, woodSound14, woodSound15, woodSound16;
    public AudioClip ironSound1,   ironSound2,  ironSound3,  ironSound4,  ironSound5,  ironSound6,  ironSound7,  ironSound8, 
                     ironSound9,  ironSound10, ironSound11, ironSound12, ironSound13, ironSound14, ironSound15, ironSound16;
    public AudioClip earthSound1,   earthSound2,  earthSound3,  earthSound4,  earthSound5,  earthSound6,  earthSound7,  earthSound8, 
                     earthSound9,  earthSound10, earthSound11, earthSound12, earthSound13, earthSound14, earthSound15, earthSound16;
    public AudioClip fireSound1,   fireSound2,  fireSound3,  fireSound4,  fireSound5,  fireSound6,  fireSound7,  fireSound8, 
                     fireSound9,  fireSound10, fireSound11, fireSound12, fireSound13, fireSound14, fireSound15, fireSound16;
    public AudioClip homeSound1,   homeSound2,  homeSound3,  homeSound4,  homeSound5,  homeSound6,  homeSound7,  homeSound8, 
                     homeSound9,  homeSound10, homeSound11, homeSound12, homeSound13, homeSound14, homeSound15, homeSound16;
    /// <summary>
    /// Start fills each list in field order, so index 0 is Sound1 and index n is Sound(n+1); with
    /// toPlayArray at {1, 2, 3, 4}, the callbacks play Sound2 through Sound5.
    /// </summary>
    public List<AudioClip> waterSounds,
                           woodSounds,
                           ironSounds,
                           earthSounds,
                           fireSounds,
                           homeSounds;
    /// <summary>
    /// Counts successes, not distinct worlds: initiateWonWorld adds one on every success while
    /// currWorld names a world.
    /// </summary>
    public int winCounter;
    /// <summary>
    /// Failures are counted per world, and updateSuccessStatus ends the game once any one counter
    /// goes above 3. For example, Water at 3 plus one more miss makes 4, which loses.
    /// </summary>
    public int waterLossCounter;
    public int fireLossCounter;
    public int earthLossCounter;
    public int ironLossCounter;
    public int woodLossCounter;
    /// <summary>
    /// Maps choice slots 0 to 3 onto clip indices; world and home callbacks read the same array, so
    /// slot k of a world and slot k at home produce the same index, and that equality is what
    /// counts as a match.
    /// </summary>
    public int[] toPlayArray;
    void Start() {
        // With these values slot 0 gives index 1 and slot 3 gives index 4; every value must stay
        // below the list count of 16, or the indexing in the note methods throws.
        toPlayArray = new int[] {1, 2, 3, 4};
        //SOUNDS:
        waterSounds = new List<AudioClip>{ waterSound1,  waterSound2,  waterSound3,  waterSound4,  waterSound5,  waterSound6,  waterSound7,  waterSound8, 
                                           waterSound9,  waterSound10, waterSound11, waterSound12, waterSound13, waterSound14, waterSound15, waterSound16 };
        woodSounds = new List<AudioClip>{ woodSound1,  woodSound2,  woodSound3,  woodSound4,  woodSound5,  woodSound6,  woodSound7,  woodSound8, 
                                          woodSound9,  woodSound10, woodSound11, woodSound12, woodSound13, woodSound14, woodSound15, woodSound16 };
        ironSounds = new List<AudioClip>{ ironSound1,  ironSound2,  ironSound3,  ironSound4,  ironSound5,  ironSound6,  ironSound7,  ironSound8, 
                                          ironSound9,  ironSound10, ironSound11, ironSound12, ironSound13, ironSound14, ironSound15, ironSound16 };
        earthSounds = new List<AudioClip>{ earthSound1,  earthSound2,  earthSound3,  earthSound4,  earthSound5,  earthSound6,  earthSound7,  earthSound8, 
                                           earthSound9,  earthSound10, earthSound11, earthSound12, earthSound13, earthSound14, earthSound15, earthSound16 };
        fireSounds = new List<AudioClip>{ fireSound1,  fireSound2,  fireSound3,  fireSound4,  fireSound5,  fireSound6,  fireSound7,  fireSound8, 
                                          fireSound9,  fireSound10, fireSound11, fireSound12, fireSound13, fireSound14, fireSound15, fireSound16 };
        homeSounds = new List<AudioClip>{ homeSound1,  homeSound2,  homeSound3,  homeSound4,  homeSound5,  homeSound6,  homeSound7,  homeSound8, 
                                          homeSound9,  homeSound10, homeSound11, homeSound12, homeSound13, homeSound14, homeSound15, homeSound16 };

        // Fetched before any callback is offered, because the last line of Start already calls the
        // panel.
        modalPanel = ModalPanel.Instance();
        // The delegates must exist before homeChoice below receives the home fields and before
        // Update passes the world fields; otherwise the panel would get null delegates.
        wateractioncreated(); 
        woodactioncreated(); 
        fireactioncreated(); 
        ironactioncreated(); 
        earthactioncreated(); 
        homeactioncreated();
        returnHomeActionCreated(); 
        // The source property depends on this component; without it every note callback would have
        // no AudioSource to play through.
        gameObject.AddComponent<AudioSource>();
        sceneCam = GameObject.Find("Main Camera");

        // Offers the four home answers at startup, before any world is visited; lastNote is still
        // -1 here, so any answer only produces the rest message in updateSuccessStatus.
        modalPanel.homeChoice("Well, hopefully talking to the planet leaders isn't too scary...", homePlayPhrase_1, homePlayPhrase_2, homePlayPhrase_3, homePlayPhrase_4);
    }

    void Update()
    {
        // Reacts only in the frame the left button goes down, then casts from Camera.main through
        // the cursor position.
        if (Input.GetMouseButtonDown(0)){
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Nothing happens when the ray hits no collider.
            if (Physics.Raycast(ray, out hit)){
                // Each world branch is chosen by the hit object's name and takes the same steps:
                // record the world, hide the others, show this world's image and resource, move
                // the camera to a fixed spot for that world, and give the panel its four note
                // callbacks.
                if (hit.transform.name == "Water") { currWorld = "Water"; setOthersInactive("Water"); waterChar.gameObject.SetActive(true); 
                waterResource.gameObject.SetActive(true); moveCamPos(2f, 1f, -13f);
                    modalPanel.waterChoice(waterPlayPhrase_1, waterPlayPhrase_2, waterPlayPhrase_3, waterPlayPhrase_4);
                } 
                   
                if (hit.transform.name == "Wood") { 
                    currWorld = "Wood"; 
                    setOthersInactive("Wood"); 
                    woodChar.gameObject.SetActive(true); 
                    woodResource.gameObject.SetActive(true);
                    moveCamPos(14f, 1f, -4f);
                    modalPanel.woodChoice(woodPlayPhrase_1, woodPlayPhrase_2, woodPlayPhrase_3, woodPlayPhrase_4);
                } 
                if (hit.transform.name == "Iron") { 
                    currWorld = "Iron"; 
                    setOthersInactive("Iron"); 
                    ironChar.gameObject.SetActive(true); 
                    ironResource.gameObject.SetActive(true);
                    moveCamPos(-1f, 1f, 6f);
                    modalPanel.ironChoice(ironPlayPhrase_1, ironPlayPhrase_2, ironPlayPhrase_3, ironPlayPhrase_4);
                } 
                if (hit.transform.name == "Earth") { currWorld = "Earth"; setOthersInactive("Earth"); earthChar.gameObject.SetActive(true); 
                earthResource.gameObject.SetActive(true); moveCamPos(-7f, 1f, -4f);
                    modalPanel.earthChoice(earthPlayPhrase_1, earthPlayPhrase_2, earthPlayPhrase_3, earthPlayPhrase_4);
                } 
                if (hit.transform.name == "Fire") { currWorld = "Fire"; setOthersInactive("Fire"); fireChar.gameObject.SetActive(true); 
                fireResource.gameObject.SetActive(true); moveCamPos(7f, 1f, 6f);
                    modalPanel.fireChoice(firePlayPhrase_1, firePlayPhrase_2, firePlayPhrase_3, firePlayPhrase_4);
                } 
                    // Runs on every hit, including objects whose name matches no world, so any
                    // click on a collider hands the panel the return callback.
                    modalPanel.returnHome(goHome);
            }
        }
    }
    /// <summary>
    /// Hides the leader and resource of every planet except world. Any other name, such as "Home",
    /// hides all five.
    /// </summary>
    public void setOthersInactive(string world) {
        if (world != "Water") {waterChar.gameObject.SetActive(false); waterResource.gameObject.SetActive(false);}
        if (world != "Earth") {earthChar.gameObject.SetActive(false); earthResource.gameObject.SetActive(false);}
        if (world != "Fire") {fireChar.gameObject.SetActive(false); fireResource.gameObject.SetActive(false);}
        if (world != "Iron") {ironChar.gameObject.SetActive(false); ironResource.gameObject.SetActive(false);}
        if (world != "Wood") {woodChar.gameObject.SetActive(false); woodResource.gameObject.SetActive(false);}
    }

    /// <summary>
    /// Each world note plays the clip at toPlayArray[slot] from its own list and stores that same
    /// index in lastNote, so a later home answer in the same slot equals it. For example,
    /// waterplayNote2 sets lastNote to 2 and plays waterSounds[2].
    /// </summary>
    public void waterplayNote1() { source.PlayOneShot(waterSounds[toPlayArray[0]]); lastNote = toPlayArray[0]; }
    public void waterplayNote2() { lastNote = toPlayArray[1]; source.PlayOneShot(waterSounds[toPlayArray[1]]); }
    public void waterplayNote3() { lastNote = toPlayArray[2]; source.PlayOneShot(waterSounds[toPlayArray[2]]); }
    public void waterplayNote4() { lastNote = toPlayArray[3]; source.PlayOneShot(waterSounds[toPlayArray[3]]); }

    /// <summary>
    /// Called once from Start to fill the four water delegate fields; each other world's
    /// actioncreated method does the same for its own notes.
    /// </summary>
    public void wateractioncreated()
    {
        waterPlayPhrase_1 = new UnityEngine.Events.UnityAction(waterplayNote1);
        waterPlayPhrase_2 = new UnityEngine.Events.UnityAction(waterplayNote2);
        waterPlayPhrase_3 = new UnityEngine.Events.UnityAction(waterplayNote3);
        waterPlayPhrase_4 = new UnityEngine.Events.UnityAction(waterplayNote4);
    }

    public void woodplayNote1() { lastNote = toPlayArray[0]; source.PlayOneShot(woodSounds[toPlayArray[0]]); }
    public void woodplayNote2() { lastNote = toPlayArray[1]; source.PlayOneShot(woodSounds[toPlayArray[1]]); }
    public void woodplayNote3() { lastNote = toPlayArray[2]; source.PlayOneShot(woodSounds[toPlayArray[2]]); }
    public void woodplayNote4() { lastNote = toPlayArray[3]; source.PlayOneShot(woodSounds[toPlayArray[3]]); }
    public void woodactioncreated()
    {
        woodPlayPhrase_1 = new UnityEngine.Events.UnityAction(woodplayNote1);
        woodPlayPhrase_2 = new UnityEngine.Events.UnityAction(woodplayNote2);
        woodPlayPhrase_3 = new UnityEngine.Events.UnityAction(woodplayNote3);
        woodPlayPhrase_4 = new UnityEngine.Events.UnityAction(woodplayNote4);
    }
    /// <summary>
    /// Home answers are checked before the reset: updateSuccessStatus compares the slot's index
    /// with lastNote, then the home clip plays and lastNote becomes -1. One world note can
    /// therefore be answered only once. For example, after woodplayNote3 (lastNote 3),
    /// homeplayNote3 succeeds, while homeplayNote1 in its place would fail.
    /// </summary>
    public void homeplayNote1() { updateSuccessStatus(toPlayArray[0]); source.PlayOneShot(homeSounds[toPlayArray[0]]); lastNote = -1; }
    public void homeplayNote2() { updateSuccessStatus(toPlayArray[1]); source.PlayOneShot(homeSounds[toPlayArray[1]]); lastNote = -1; }
    public void homeplayNote3() { updateSuccessStatus(toPlayArray[2]); source.PlayOneShot(homeSounds[toPlayArray[2]]); lastNote = -1; }
    public void homeplayNote4() { updateSuccessStatus(toPlayArray[3]); source.PlayOneShot(homeSounds[toPlayArray[3]]); lastNote = -1; }
    public void fireplayNote1() { lastNote = toPlayArray[0]; source.PlayOneShot(fireSounds[toPlayArray[0]]); }
    public void fireplayNote2() { lastNote = toPlayArray[1]; source.PlayOneShot(fireSounds[toPlayArray[1]]); }
    public void fireplayNote3() { lastNote = toPlayArray[2]; source.PlayOneShot(fireSounds[toPlayArray[2]]); }
    public void fireplayNote4() { lastNote = toPlayArray[3]; source.PlayOneShot(fireSounds[toPlayArray[3]]); }
    public void fireactioncreated()
    {
        firePlayPhrase_1 = new UnityEngine.Events.UnityAction(fireplayNote1);
        firePlayPhrase_2 = new UnityEngine.Events.UnityAction(fireplayNote2);
        firePlayPhrase_3 = new UnityEngine.Events.UnityAction(fireplayNote3);
        firePlayPhrase_4 = new UnityEngine.Events.UnityAction(fireplayNote4);
    }
    public void earthplayNote1() { lastNote = toPlayArray[0]; source.PlayOneShot(earthSounds[toPlayArray[0]]); }
    public void earthplayNote2() { lastNote = toPlayArray[1]; source.PlayOneShot(earthSounds[toPlayArray[1]]); }
    public void earthplayNote3() { lastNote = toPlayArray[2]; source.PlayOneShot(earthSounds[toPlayArray[2]]); }
    public void earthplayNote4() { lastNote = toPlayArray[3]; source.PlayOneShot(earthSounds[toPlayArray[3]]); }
    public void earthactioncreated()
    {
        earthPlayPhrase_1 = new UnityEngine.Events.UnityAction(earthplayNote1);
        earthPlayPhrase_2 = new UnityEngine.Events.UnityAction(earthplayNote2);
        earthPlayPhrase_3 = new UnityEngine.Events.UnityAction(earthplayNote3);
        earthPlayPhrase_4 = new UnityEngine.Events.UnityAction(earthplayNote4);
    }
    public void ironplayNote1() { lastNote = toPlayArray[0]; source.PlayOneShot(ironSounds[toPlayArray[0]]); }
    public void ironplayNote2() { lastNote = toPlayArray[1]; source.PlayOneShot(ironSounds[toPlayArray[1]]); }
    public void ironplayNote3() { lastNote = toPlayArray[2]; source.PlayOneShot(ironSounds[toPlayArray[2]]); }
    public void ironplayNote4() { lastNote = toPlayArray[3]; source.PlayOneShot(ironSounds[toPlayArray[3]]); }
    public void ironactioncreated()
    {
        ironPlayPhrase_1 = new UnityEngine.Events.UnityAction(ironplayNote1);
        ironPlayPhrase_2 = new UnityEngine.Events.UnityAction(ironplayNote2);
        ironPlayPhrase_3 = new UnityEngine.Events.UnityAction(ironplayNote3);
        ironPlayPhrase_4 = new UnityEngine.Events.UnityAction(ironplayNote4);
    }
    public void homeactioncreated()
    {
        homePlayPhrase_1 = new UnityEngine.Events.UnityAction(homeplayNote1);
        homePlayPhrase_2 = new UnityEngine.Events.UnityAction(homeplayNote2);
        homePlayPhrase_3 = new UnityEngine.Events.UnityAction(homeplayNote3);
        homePlayPhrase_4 = new UnityEngine.Events.UnityAction(homeplayNote4);
    }
    /// <summary>
    /// Also clears lastNote, so a world note left unanswered cannot be matched after coming home;
    /// while currWorld is "Home", initiateWonWorld and incrementLossCounter change nothing.
    /// </summary>
    public void returnHome () {
        lastNote = -1;
        currWorld = "Home";
        // The home camera spot is higher (y 3 against 1) than any world's spot.
        moveCamPos(0f, 3f, -18f);
        // "Home" matches none of the five names, so all world images and resources are hidden.
        setOthersInactive("Home");
    }
    public void returnHomeActionCreated()
    {
        goHome = new UnityEngine.Events.UnityAction(returnHome);
    }

    /// <summary>
    /// Sets an absolute position on sceneCam and leaves its rotation unchanged.
    /// </summary>
    public void moveCamPos (float x, float y, float z){
        sceneCam.transform.position = new Vector3 (x, y, z);
    }

    /// <summary>
    /// ans is the clip index of the home answer. There are three outcomes: with no pending note it
    /// shows the rest message and stops; a match credits currWorld and may end in a win; a mismatch
    /// charges currWorld and may end in a loss.
    /// </summary>
    public void updateSuccessStatus(int ans) {

        if (lastNote == -1) { modalPanel.changeDisplayText("I know you like the sound of your own voice, but give it a rest man!"); return; }
        

        // initiateWonWorld runs first, so winCounter already includes this success when it is
        // compared with 5.
        if (isSuccess(ans)) { 
            initiateWonWorld();
            modalPanel.changeDisplayText(getPosResponse(currWorld));
            // The win text replaces the positive response set just before it, and the check is for
            // exactly 5.
            if (winCounter == 5) {
                modalPanel.changeDisplayText("You have WON the game!");
                winScreen.gameObject.SetActive(true); 
            }
        } else { 
            // The response is shown before the counter grows; the lose text then overwrites it if
            // the limit is passed.
            modalPanel.changeDisplayText(getNegResponse(currWorld));
            incrementLossCounter();
            // Each world has its own limit, and failures spread over several worlds do not add up;
            // for example, 3 in Water and 3 in Fire do not lose.
            if (waterLossCounter > 3 || earthLossCounter > 3 || ironLossCounter > 3 || woodLossCounter > 3 || fireLossCounter > 3) {
                modalPanel.changeDisplayText("You have LOST the game!");
                loseScreen.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Only the five world names change anything; "Home" or any other value leaves both the success
    /// images and winCounter alone.
    /// </summary>
    public void initiateWonWorld() {
        if (currWorld == "Water") {successWaterChar.gameObject.SetActive(true); winCounter++;}
        else if (currWorld == "Earth") {successEarthChar.gameObject.SetActive(true); winCounter++;}
        else if (currWorld == "Fire") {successFireChar.gameObject.SetActive(true); winCounter++;}
        else if (currWorld == "Iron") {successIronChar.gameObject.SetActive(true); winCounter++;}
        else if (currWorld == "Wood") {successWoodChar.gameObject.SetActive(true); winCounter++;}
    }
    /// <summary>
    /// Uses the same name mapping as initiateWonWorld, and any other name counts no failure.
    /// </summary>
    public void incrementLossCounter() {
        if (currWorld == "Water") {waterLossCounter++;}
        else if (currWorld == "Fire") {fireLossCounter++;}
        else if (currWorld == "Earth") {earthLossCounter++;}
        else if (currWorld == "Iron") {ironLossCounter++;}
        else if (currWorld == "Wood") {woodLossCounter++;}
    }
    /// <summary>
    /// True only when a note is pending and the answer's index equals it.
    /// </summary>
    public bool isSuccess(int ans)
    {
        if (lastNote != -1 && ans == lastNote) { return true; } 
        else { return false; }
    }
    /// <summary>
    /// Makes a new Random on each call and picks one of the world's three lines; any other name,
    /// such as "Home", falls through to the fixed text at the end.
    /// </summary>
    public string getPosResponse(string world) {
        System.Random rand = new System.Random();
        // Every world array in both response methods holds three lines.
        string[] waterRes = {
            "My mother used to tell me that ambient music is only useful for lulling the masses into a suggestible state that allows tyranny to capitalize off of their wage slavery. But, like the British once used opiates to negotiate trade, it appears your mind numbing music just won us resources. Congratulations on being a successful tool of capitalism.", 
            "Let me relate this in a limerick—I’m putting our linguist on blast. For at least working half assed. You threw something together, it worked so whatever. The resources finally amassed.", 
            "I wrote a poem to celebrate your success. Roses are red, violets suck. You got the resources so I don’t give a fuck."
        };
        string[] woodRes = {
            "That sounded about as suave to me as “you’d look good in my shirt” but I guess they think your shirt is cool.", 
            "That song was almost romantic. And I mean that in the sense of romance being nature’s way of tricking us into reproducing. Nature tricks us into reproducing so we consume more resources, we trick each other into trading to amass those resources. Circle of life right there. I mean, I don’t know about you, but I’m blushing.", 
            "Allow me to sum up the communication in freeverse—You are bad at music. A planet full of tonedeaf people. Life is meaningless. Take your resources you talentless hack."
        };
        string[] ironRes = {
            "Well, Rosettastoner, it looks like you smoked this one out. Great job. You want a sticker?", 
            "You know how pop music is often shallow in meaning and mediocre in composition, but manages to be really popular because of how it crawls in your head and embeds itself in your mind? You are this planet’s pop musician.", 
            "Apparently you just called the admiral’s mother a whore. It’s ok. I guess she is, and on this planet it’s considered a noble profession, so now the admiral feels a close sense of camaraderie with you.",
        };
        string[] earthRes = {
            "Let me relate this in interpretive rap—You’ve got the rhythm with a poet’s diction. Now you’re writing music like good fiction. Laying down the notes like you studied civics, throwing down beats like you’re teaching physics. You solved the puzzle like you were working logistics. Let me holla at your degree in linguistics.", 
            "I’m going to rap these results up—Linguistics doctor in the house, snatching up the resources like cat and mouse. Laying down beats like you’re ready to pounce. Sounds so smooth that you can’t denounce. Balanced the books like you work accounts. Flipped it like a gymnast does dismounts.",
            "I feel a rap coming on—We got a linguist with some style that’s tearing out beats like a crocodile. Getting resources to stockpile; making that music mercantile. Crank up the volume if it’s worthwhile. This planet’s becoming less hostile.",
        };
        string[] fireRes = {
            "I felt like you just channeled all your childhood insecurities from unsupportive parents and subsequent need for approval into that song. Who knew daddy issues was a universal language? I don’t really want to encourage you though, because clearly that’s not what made you successful.", 
            "It looks like you and this whole planet have the same shitty taste in music.",
            "I think I’ll describe this with rhyme. It looks like you pulled it off this time. They found your boring music so sublime and fell for your stupid pantomime.",
        };

        // Next(0, Length) returns one index for each line of the array.
        if (world == "Water") { return waterRes[rand.Next(0, waterRes.Length)]; }
        else if (world == "Wood") { return woodRes[rand.Next(0, woodRes.Length)]; }
        else if (world == "Iron") { return ironRes[rand.Next(0, ironRes.Length)]; }
        else if (world == "Fire") { return fireRes[rand.Next(0, fireRes.Length)]; }
        else if (world == "Earth") { return earthRes[rand.Next(0, earthRes.Length)]; }

        // Reached when currWorld is "Home" or any name that no branch matches.
        return "Good Job";
    } 

    /// <summary>
    /// Built like getPosResponse but with failure lines and a new Random per call.
    /// </summary>
    public string getNegResponse(string world) {
         System.Random rand = new System.Random();
        string[] waterRes = {
            "I want to say you were successful, but that's only plausible if we redefine success as our smoldering ship wreckage in the vaccuum of space.", 
            "Have you ever thought about the duplicitous meaning of the word fuck? Like how something can be fucking great or you can use it as a neutral infix like it’s fivefuckingthirty? I mean, you’re a linguist so you should understand this: You just fucked us over right now. Fuck you.", 
            "I hate my writers."
        };
        string[] woodRes = {
            "Knowing Beethoven was deaf should be an encouraging narrative in this situation about the triumph of persistence, but Beethoven was a composer, you are a linguidiot.", 
            "Not having sticks or stones won’t break our bones, but your music definitely hurts me.", 
            "You apparently told them you were deaf and then called them a racist epithet. They wanted to make clear that while they understand your faux pas might be a result of your auditory challenges, they know being deaf is not some monolith that exempts you from the possibility of espousing racist ideology. And you kind of also said that they could take their tonal language and shove it."
        };
        string[] ironRes = {
            "I'm pretty sure you just made them a creepy break up song. Maybe don't put so much of yourself into your music next time?", 
            "Yeah, that’s definitely the sound of failure.",
            "You know how alarms often intentionally make intolerable noises to attract your attention? That’s not what you were supposed to be going for. Instead you just annoyed them into killing us.",
        };
        string[] earthRes = {
            "How do I put this? Your inter-planetary sound farting around stinks. If your music had a smell it would be a delicate symphony somewhere between burnt plastic and movie theater trash can.", 
            "If I could save time in a bottle I’d still use that bottle to hit you in the head right now.",
            "I’m not sure you could have failed harder at that if you tried. And it’s not that I’m doubting your absolute capacity to fail, it’s just that I think if you actually /tried/ to fail you’d manage to fail at failing and we might have some success. Maybe just pretend it’s not opposite day.",
        };
        string[] fireRes = {
            "Whatever you did seems to have sent them the sound equivalent of the middle finger.", 
            "We’re about to share this moment, it’s starting right now, where I begin to develop a deep and brooding understanding of Megatron as you channel your inner Starscream.",
            "I’m just thinking right now about how you literally just composed the score to our deaths and it fucking sucks. I mean your music AND dying, but mostly your music, because I want to die after having heard it.",
        };

        // Each three-line array yields an index from 0 to 2.
        if (world == "Water") { return waterRes[rand.Next(0, waterRes.Length)]; }
        else if (world == "Wood") { return woodRes[rand.Next(0, woodRes.Length)]; }
        else if (world == "Iron") { return ironRes[rand.Next(0, ironRes.Length)]; }
        else if (world == "Fire") { return fireRes[rand.Next(0, fireRes.Length)]; }
        else if (world == "Earth") { return earthRes[rand.Next(0, earthRes.Length)]; }

        // Returns the same fallback text as the success method when no world name matches.
        return "Good Job";
    }
}
