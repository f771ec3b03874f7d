/*
 * Mutable property bag with no logic: every member is an auto-property, so no value is checked,
 * trimmed or derived, and unset ints read as zero while unset strings read as null.
 */
namespace solveto.Model
{
    

    public class ModelShowroom                                                                                     
    {                                                                                                               
        public int idShowroom { get; set; }                                                                             
        public int IdMall { get; set; }                                                                                 
        /// <summary>
        /// IdType and IdTypeOfkind are separate numbers, and the class never sets either one from
        /// the other.
        /// </summary>
        public int IdType { get; set; }
        public int IdTypeOfkind { get; set; }

        /// <summary>
        /// TypeOfkind sits beside IdTypeOfkind as text, and nothing here keeps the two in step.
        /// </summary>
        public string TypeOfkind { get; set; }
        /// <summary>
        /// ModelOE has properties with these same idShowroom and showroomName names, but nothing
        /// links instances of the two classes.
        /// </summary>
        public string showroomName { get; set; }                                                                      
        public string Details { get; set; }                                                                             
        public string Address { get; set; }                                                                            
        public string Telephone { get; set; }                                                                           
        public string email { get; set; }                                                                                
        public string map { get; set; }                                                                                       
        /// <summary>
        /// floor is a string, so its values need not be numeric.
        /// </summary>
        public string floor { get; set; }                                                                                                                                                                      
        /// <summary>
        /// imageShowroom is just text; nothing here loads or checks what it names.
        /// </summary>
        public string imageShowroom { get; set; }                                                                       
                                                                                                                        
    }                                                                                                                   
}
