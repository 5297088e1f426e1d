/*
 * Counts animals that enter this object's trigger and raises a shared flag once the current
 * level's total is reached. On each entry OnTriggerEnter records the object in a set, then
 * branches on GameManager.Instance.currentLevel. It matches the object by name or tag, increments
 * the count, stops the object's animation and sets truckActive when the count equals that level's
 * total. All three fields are static, so every instance shares one count, one set and one flag,
 * and any instance's Start resets them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[System.Serializable]
public class CountAnimalScript : MonoBehaviour
{

    /// <summary>
    /// Number of matched animals since the last Start. Being public and static, it is readable
    /// without an instance.
    /// </summary>
    [NonSerialized]
    public static int countAnimals;
    /// <summary>
    /// Becomes true when countAnimals equals the current level's total. Only Start sets it back to
    /// false.
    /// </summary>
    [NonSerialized]
    public static bool truckActive;
    /// <summary>
    /// Holds every GameObject that has entered since the last Start, matched or not. An object that
    /// fails the level test on its first entry is therefore never tested again.
    /// </summary>
    static HashSet<GameObject> countedAnimals = new HashSet<GameObject>();


    public virtual void Start()
    {
       // The fields are static and shared by every instance, so each instance's Start clears the
       // count, the counted animals and the truck flag.
       CountAnimalScript.truckActive = false;
        CountAnimalScript.countAnimals = 0;
        countedAnimals.Clear();
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // An animal that leaves and walks back in is counted once.
        if (!countedAnimals.Add(other.gameObject))
            return;
        // The level is read at the moment of entry, so a level change only affects animals that
        // enter after it.
        if (GameManager.Instance.currentLevel == 1)
        {
            // Levels 1 to 6 match exact object names and levels 7 to 10 match tags. Any other
            // level number counts nothing.
            if (other.gameObject.name == "Bull" || other.gameObject.name == "Camel_msh" || other.gameObject.name == "Bull2_Level1")
            {
                countAnimals++;
                // Uses the GameObject's legacy Animation shortcut to halt the counted animal's
                // animation.
                other.gameObject.animation.Stop();
                // The test is equality, so the flag is set once the count reaches this level's
                // total and stays set after that.
                if (countAnimals == 3)
                    truckActive = true;
            }
        }
        else if (GameManager.Instance.currentLevel == 2)
        {

            if (other.gameObject.name == "Camel_msh_Level2" || other.gameObject.name == "Horse" || other.gameObject.name == "GOAT")
            {
                countAnimals++;
                other.gameObject.animation.Stop();
                if (countAnimals == 3)
                    truckActive = true;
            }
        }
        else if (GameManager.Instance.currentLevel == 3)
        {
            // Only one name matches here, yet the total is 3. Three distinct objects carrying this
            // name must enter, because the set counts each GameObject once.
            if (other.gameObject.name == "Camel_msh_Level3")
            {
                countAnimals++;
                other.gameObject.animation.Stop();
                if (countAnimals == 3)
                    truckActive = true;
            }
        }
        else if (GameManager.Instance.currentLevel == 4)
        {
            // Level 4 accepts four names and needs all four, so the fourth distinct match sets the
            // flag.
            if (other.gameObject.name == "GOAT_Level4" || other.gameObject.name== "Bull_Level4" || other.gameObject.name == "Horse_Level4" || other.gameObject.name == "GOAT2_Level4")
            {
                countAnimals++;
                other.gameObject.animation.Stop();
                if (countAnimals == 4)
                    truckActive = true;
            }
        }
        else if (GameManager.Instance.currentLevel == 5)
        {
            if (other.gameObject.name == "Bull_level5" || other.gameObject.name == "Horse_level5" || other.gameObject.name == "GOAT_level5" || other.gameObject.name == "Camel_msh__level5" )
            {
                countAnimals++;
                other.gameObject.animation.Stop();
                if (countAnimals == 4)
                    truckActive = true;
            }
        }
        else if (GameManager.Instance.currentLevel == 6)
        {
            if (other.gameObject.name == "Bull_level6_1" || other.gameObject.name == "Bull_level6_2" || other.gameObject.name == "Bull_level6_3" )
            {
                countAnimals++;
                other.gameObject.animation.Stop();
                if (countAnimals == 3)
                    truckActive = true;
            }
        }
        else if (GameManager.Instance.currentLevel == 7)
        {
            // Any number of objects with this tag can count. For example, the sixth distinct
            // tagged animal makes countAnimals 6 and sets truckActive.
            if (other.gameObject.tag == "Animal_Level7" )
            {
                countAnimals++;
                other.gameObject.animation.Stop();
                if (countAnimals == 6)
                    truckActive = true;
            }
        }
        else if (GameManager.Instance.currentLevel == 8)
        {
            // Levels 8 to 10 each set the flag at the fifth distinct object carrying their level's
            // tag.
            if (other.gameObject.tag == "Animal_Level8")
            {
                countAnimals++;
                other.gameObject.animation.Stop();
                if (countAnimals == 5)
                    truckActive = true;
            }
        }
        else if (GameManager.Instance.currentLevel == 9)
        {
            if (other.gameObject.tag == "Animal_Level9" )
            {
                countAnimals++;
                other.gameObject.animation.Stop();
                if (countAnimals == 5)
                    truckActive = true;
            }
        }
        else if (GameManager.Instance.currentLevel == 10)
        {
            if (other.gameObject.tag == "Animal_Level10")
            {
                countAnimals++;
                other.gameObject.animation.Stop();
                if (countAnimals == 5)
                    truckActive = true;
            }
        }


   }

    public virtual void Main()
    {
    }
}
