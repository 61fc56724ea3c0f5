/*
 * Closes the generic adInputDoubleListBox with object as both type arguments, adding no members of
 * its own.
 */
using adKontrolki.Okna;

namespace melnoLia.Okna
{
    public class adInputDoubleListBox : adInputDoubleListBox<object,object>
    {
      
       
    }
}
