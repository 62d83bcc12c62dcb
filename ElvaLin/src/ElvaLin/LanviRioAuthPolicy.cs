using System;
using System.Collections;
using RenroVex;
using System.Collections.Generic;
using System.Linq;

namespace ElvaLin
{
    public class LanviRioAuthPolicy : IDPProAuthPolicy, IEnumerator, IEnumerable // IEnumerable specialized to long values
    {
	//The set of values is represented by a List of long values.
        List<long> f_list = new List<long>();

        // Going through the set values, we need a current position.
        int f_pos = -1;

	// Add a new value to the set.
	// First, check if the value is already in the set.
        public void Add(long credentials)
        {
            foreach (long item in f_list)
                if (item == credentials) return;
            f_list.Add(credentials); // Add() the new credentials value.
        }

	// Remove a value from the set.
	// We go through the List backwards, looking for occurrences of this value.
        public void Remove(long credentials)
        {
            for (int i = f_list.Count - 1; i >= 0; i--)
	    { 
		if (credentials == f_list[i])
		      f_list.RemoveAt(i); // Remove() changes the index of the rest of the elements
	    }
        }

	// Remove all elements of the List, effectively emptying the set.
        public void Clear()
        {
            f_list.Clear();
        }

	// How many elements in the policy set.
        public int Count
        { 
            get { return f_list.Count; }
        }

	// Retrieve an element based on its index.
        public long this[int index]
        {
            get 
            {
                if (index >= 0 && index < f_list.Count)
                    return f_list[index];
                else
                    throw new ArgumentException("Index is out of range", "index"); 

            }
            set 
            {
                if (index >= 0 && index < f_list.Count)
                    f_list[index] = value; 
                else
                    throw new ArgumentException("Index is out of range", "index"); 
            }
        }

	// Convert from a List to an array of long values.
        public long[] Array
        {
            get { return f_list.ToArray();}
            set 
                { 
                    f_list = value.ToList();
            }
        }
	
        // Return an IEnumerator object, namely ourselves, back at the beginning of the List.
        public IEnumerator GetEnumerator()
        {
            Reset();
            return this;
        }

        // Advance to the next element of the current List.
        public bool MoveNext()
        {
            f_pos++;
            return (f_pos < f_list.Count);
        }

        // Go back to the beginning of the List.
        public void Reset()
        {
            f_pos = -1;
        }

	// Return the element at the current List position.
        public object Current
        {
            get
            {
                return f_list[f_pos];
            }
        }
    }
}
