/*
 * Hands out random entries from a fixed table of Name records without repeating one. getName fills
 * an array of the requested length by asking UniqueRandomInt for table indices. UniqueRandomInt
 * redraws until it finds an index not yet in usedValue, then records it. usedValue is an instance
 * field that nothing here clears, so the no-repeat rule spans every call made on the same
 * instance, not just one getName call. info is private and has no SerializeField attribute, so
 * Unity does not serialize it, and its contents always come from the field initializer.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
[Serializable]
public class NameInfo
{
    /// <summary>
    /// Indices into info already given out by UniqueRandomInt. A value is added only after the
    /// Contains check fails, so each index appears at most once. The list only grows, so every
    /// earlier draw stays excluded from all later ones.
    /// </summary>
    public List<int> usedValue = new List<int>();
    /// <summary>
    /// Source table. Each entry is built from a string and a bool, and its position in the array is
    /// the index that usedValue records and getName reads back.
    /// </summary>
    private Name[] info = {
                             new Name("Diksha Shety",false),
                             new Name ("Ajay Jinger", true),
                             new Name ("Aarav Gupta", true),
                             new Name ("Aayush Jinger", true),
                             new Name ("Advik Chotaliya", true),
                             new Name ("Akarsh Mistry", true),
                             new Name ("Arnav ", true),
                             new Name ("Aniruddh ", true),
                             new Name ("Bhavin Mehta", true),
                             new Name ("Chirag Yadav", true),
                             new Name ("Darshit Yadav", true),
                             new Name ("Devansh", true),
                             new Name ("Dhruv Srivastav", true),
                             new Name ("Divit Shing", true),
                             new Name ("Divyanshu Jha", true),
                             new Name ("Eshan Shingam", true),
                             new Name ("Faiyaz Yadav", true),
                             new Name ("Gurkiran Prasad", true),
                             new Name ("Hiran Khan", true),
                             new Name ("Hansh Choudhary", true),
                             new Name ("Harikiran Manjhi", true),
                             new Name ("Ajay Patel", true),
                             new Name ("Indranil Shah", true),
                             new Name ("Jayesh Bhakta", true),
                             new Name ("Kiaan Soni", true),

                             new Name ("Lakshay Mehta", true),
                             new Name ("Madhup Jani", true),
                             new Name ("Mitul Maodi", true),
                             new Name ("Neerav Desai", true),
                             new Name ("Nishith Parekh", true),
                             new Name ("Ojas Doshi", true),
                             new Name ("Prany Mistry", true),
                             new Name ("Priyansh Bhanushali", true),
                             new Name ("Rachit Chotaliya", true),
                             new Name ("Reyansh Rathod", true),
                             new Name ("Ranbir Merchant", true),
                             new Name ("Neelesh Mdhwadiya", true),
                             new Name ("Anshul Mittal", true),
                             new Name ("Vkash Kumar", true),
                             new Name ("Rohan Gujjar", true),
                             new Name ("Sahil Tanwar", true),
                             new Name ("Shreyas Aggarwal", true),
                             new Name ("Tushar jain", true),
                             new Name ("Uthkarsh Sunil", true),
                             new Name ("Vihaan Hood", true),
                             new Name ("Vivaan Malik", true),
                             new Name ("Yakshit Rao", true),

                             new Name ("Gaargee Shinde", true),
                             new Name ("Gajaana Mittal", true),
                             new Name ("Gajbaahu Sodhi", true),
                             new Name ("Aadesh Joshi", true),
                             new Name ("Aadhishankar Patil", true),
                             new Name ("Aadit Prabhu", true),
                             new Name ("Abhyas Wazir", true),
                             new Name ("Bhumin Tanwar", true),
                             new Name ("Bhupati Jain", true),
                             new Name ("Jasraj Tanwar", true),
                             new Name ("Chandrabhushan", true),
                             new Name ("Jawaha Mehta", true),
                             new Name ("Jaypal Kelka", true),
                             new Name ("jay Mehta", true),

                             new Name ("Additri Shety", false),
                             new Name ("Aaryahi Jinger", false),
                             new Name ("Adah Beigh", false),
                             new Name ("Advika Wani", false),
                             new Name ("Ahana Mattoo", false),
                             new Name ("Alisha Bhat", false),
                             new Name ("Anika Nehru", false),
                             new Name ("Anvi Haak", false),
                             new Name ("Aradhya Handoo", false),
                             new Name ("Bhavya Pir", false),
                             new Name ("Charvi Wazir", false),
                             new Name ("Drishya Shety", false),
                             new Name ("Eva Prabhu", false),
                             new Name ("Hrishita Kulkani", false),
                             new Name ("Inaaya Soman", false),
                             new Name ("Ira Joshi", false),
                             new Name ("Jivika Deshpande", false),
                             new Name ("Jiya Deshmukh", false),
                             new Name ("Kashvi Desai", false),
                             new Name ("Kavya Gaekwad", false),
                             new Name ("Keya Jadhav", false),
                             new Name ("Khushi Kelka", false),
                             new Name ("Kiara Shinde", false),
                             new Name ("Mahika Patil", false),
                             new Name ("Mishti Tendulkar", false),
                             new Name ("Mvta Nagpurkar", false),
                             new Name ("Mrya Bhave", false),
                             new Name ("Navya Sodhi", false),
                             new Name ("Nitya Bhola", false),
                             new Name ("pari Jindal", false),
                             new Name ("Parnaaz Kapoor", false),
                             new Name ("Pithu Saluja", false),
                             new Name ("Prisha Sood", false),
                             new Name ("Preksha kaur", false),
                             new Name ("Aditi Kaur", false),
                             new Name ("Anamika Kaur", false),
                             new Name ("Bhumika Dikshit", false),
                             new Name ("Komal Jinger", false),
                             new Name ("Riya Duggal", false),
                             new Name ("Saanvi Rattu", false),
                             new Name ("Samarita Vanshi", false),
                             new Name ("Sana Deol", false),
                             new Name ("Shanaya Mittal", false),
                             new Name ("Siya Gupta", false),
                             new Name ("Tanya Sharma", false),
                             new Name ("Tara Jain", false),
                             new Name ("Tiya Sikh", false),
                             new Name ("Vanya Archarya", false),
                             new Name ("Vardaniya Muni", false),
                             new Name ("Vedika Barla", false),
                             new Name ("Vrtika Dash", false),
                             new Name ("Zara Trivedi", false),
                             new Name ("Geeta Mishra", false),
                             new Name ("Aarti Sinha ", false),
                             new Name ("Kavita Sarashvta", false),
                             new Name ("Diksha Garg", false),
                             new Name ("shilpi Gaur", false),
                             new Name ("Sonika Aiva", false),
                             new Name ("Kanika Gujran", false),
                             new Name ("Anjli Baser", false),

    };
    /// <summary>
    /// Returns noOfPlayer entries with no index repeated, either within this call or against
    /// earlier calls on this instance. An argument of 0 returns an empty array without touching
    /// usedValue, and a negative one makes the array allocation throw.
    /// </summary>
    public Name[] getName(int noOfPlayer)
    {
        Name[] na = new Name[noOfPlayer];
        for (int i = 0; i < noOfPlayer; i++)
            na[i] = info[UniqueRandomInt(0, info.Length - 1)];
        return na;
    }
    /// <summary>
    /// Draws an int in [min, max) that is not yet in usedValue, records it and returns it. At least
    /// one value in the range must still be unused, because otherwise the redraw loop below never
    /// finishes. With min 0 and max 3, only three calls can succeed. Calls with different ranges
    /// share the same usedValue list, so a value taken for one range is also excluded for any other
    /// range that contains it.
    /// </summary>
    public int UniqueRandomInt(int min, int max)
    {
        int val = UnityEngine.Random.Range(min, max);

        // Rejection sampling: each redraw is an independent draw, so the expected number of tries
        // grows as the range fills up. With 8 of 9 values taken, about 9 draws are needed on
        // average.
        while (usedValue.Contains(val))
        {
            val = UnityEngine.Random.Range(min, max);
        }
        // Recording the value here is what makes later calls avoid it. The Contains check above
        // scans every earlier draw.
        usedValue.Add(val);
        return val;
    }
}
