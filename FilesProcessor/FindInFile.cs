using System;
using System.IO;
using System.Collections.Generic;

public class StringSearch
{
    // Define a field named value of type string
    readonly string value;
    /// <summary>
    /// Each entry is the index in value of the next character expected by one partial match in
    /// progress.
    /// </summary>
    readonly List<int> indexList = new List<int>();
    // Constructor
    public StringSearch(string value)
    {
        this.value = value;
    }
    // Define a method named Found that takes an int parameter and returns a bool
    public bool Found(int nextChar)
    {
        // Loop through the indexList
        for (int i = 0; i < indexList.Count; )
        {
            // Get the current index
            int index = indexList[i];
            // If the character at the current index of the value matches the nextChar
            if (value[index] == nextChar)
            {
                // Increment the index
                ++index;
                // If the index is equal to the length of the value
                if (index == value.Length)
                {
                    // Set the current indexList entry to the last entry
                    indexList[i] = indexList[indexList.Count - 1];
                    // Remove the last entry
                    indexList.RemoveAt(indexList.Count - 1);
                    // Return true
                    return true;
                }
                // Set the current indexList entry to index
                indexList[i] = index;
                // Increment i
                ++i;
            }
            else
            {
                // Set the current indexList entry to the last entry
                indexList[i] = indexList[indexList.Count - 1];
                // Remove the last entry
                indexList.RemoveAt(indexList.Count - 1);
            }
        }
        // If the first entry of value matches the nextChar
        if (value[0] == nextChar)
        {
            // If the length of value is 1
            if (value.Length == 1)
            {
                // Return true
                return true;
            }
            // Add 1 to indexlist
            indexList.Add(1);
        }
        // Return false
        return false;
    }
    // Define a method named Reset with no parameters that returns void
    public void Reset()
    {
        // Clear the indexList
        indexList.Clear();
    }
}

public class FindInFile
{
    // Define a method named Find with parameters fileName, value, and out parameters CauseError, and ErrorMessage that returns a long
    public long Find(string fileName, string value, out bool CauseError, out string ErrorMessage)
    {
        // initialize the output parameters
        CauseError = false;
        ErrorMessage = "";
        // Define a variable named index of type long assigned 0
        long index = 0;
        // try
        try
        {
            // Open the file with a stream reader
            using (StreamReader fs = new StreamReader(fileName))
            {
                // If value is empty or null, return 0
                if (string.IsNullOrEmpty(value)) return 0;
                // Create a variable named ss of type StringSearch and assign it a new StringSearch with value passed to the constructor
                StringSearch ss = new StringSearch(value);
                // Define a variable named c assigned the value of reading a character from the filestream as an int
                int c;
                // Offsets count decoded characters, not bytes.
                while ((c = fs.Read()) >= 0)
                {
                    // Add 1 to index
                    ++index;
                    // If the result of passing c to the ss method Found is true
                    if (ss.Found(c))
                    {
                        // Return the difference between index and the length of value
                        return index - value.Length;
                    }
                }
            }
            // Return the bitwise complement of index
            return ~index;
        }
        catch (Exception e)
        {
            CauseError = true;
            ErrorMessage = e.Message;
            // -1 is also ~0, the result for an empty file with no match, so callers must check
            // CauseError.
            return -1;
        }
    }
}
