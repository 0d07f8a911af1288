/*
 * Three parameterless methods of the SubForm partial class each return true without reading or
 * changing any state.
 */
namespace form  
{
    public partial class SubForm : MyFormBase 
    {
        public bool Update4()
        {
            return true ;
        }
        
        public bool Update5()
        {
            return true ;
        }
        
        public bool Update6()
        {
            return true ; 
        }
    }
}
