/*
 * Links a role to a function with a write flag; FunctionID and Function are set separately.
 */
namespace Dorvonor.Services.Model
{
    public class RoleFunction
    {
        public long RoleFunctionID { get; set; }
        public long RoleID { get; set; }
        public long FunctionID { get; set; }
        public bool CanWrite { get; set; }
        public Function Function { get; set; }
    }
}
