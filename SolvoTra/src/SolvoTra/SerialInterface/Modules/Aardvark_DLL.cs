/*
 * Loads aardvark_net.dll at run time and calls static methods of TotalPhase.AardvarkApi by name
 * through reflection. init must run first: it loads the assembly, resolves the API class and two
 * enum types, and caches the AA_PORT_NOT_FREE constant. Each aa_ wrapper looks its method up again
 * on every call, passes its arguments as an object array, unboxes the result as Int32, and turns
 * any exception into -1. The enum helpers return 0 on failure, and baseClass returns null.
 */
using System;
using System.Reflection;

namespace SolvoTra.SerialInterface.Modules
{
    public class Aardvark_DLL
    {
        private Assembly assembly;
        const string dllPath = "aardvark_net.dll";
        const string dllNamespace = "TotalPhase";
        const string ClassName = "AardvarkApi";
        const string aa_open_function_name = "aa_open";
        const string aa_close_function_name = "aa_close";
        const string aa_configure_function_name = "aa_configure";
        const string aa_spi_configure_function_name = "aa_spi_configure";
        const string aa_spi_bitrate_function_name = "aa_spi_bitrate";
        const string aa_target_power_function_name = "aa_target_power";
        const string aa_find_devices_ext_function_name = "aa_find_devices_ext";
        const string aa_spi_write_function_name = "aa_spi_write";
        const string aardvarkconfig_enum_name = "AardvarkConfig";
        const string aardvarkspibitorder_enum_name = "AardvarkSpiBitorder";
        const string aa_port_not_free_member_name = "AA_PORT_NOT_FREE";
        /// <summary>
        /// Stays null until init succeeds; a wrapper called before then throws inside its own try
        /// and returns -1.
        /// </summary>
        private Type apiType = null;
        private Type configType = null;
        private Type bitorderType = null;
        /// <summary>
        /// Keeps 0 until init finds the constant.
        /// </summary>
        private UInt16 _aa_port_not_free = 0;

        public Aardvark_DLL()
        {
        }

        public Boolean init()
        {
            try
            {
                // Any failure from here to the field scan, such as a missing file, lands in the
                // catch, so init returns false.
                this.assembly = Assembly.LoadFrom(dllPath);
                // Assembly.GetType returns null for an unknown name. A null apiType makes
                // GetFields throw and fails init, but a null configType or bitorderType does not
                // fail it.
                this.apiType = this.assembly.GetType(String.Format("{0}.{1}", dllNamespace, ClassName));
                this.configType = this.assembly.GetType(String.Format("{0}.{1}", dllNamespace, aardvarkconfig_enum_name));
                this.bitorderType = this.assembly.GetType(String.Format("{0}.{1}", dllNamespace, aardvarkspibitorder_enum_name));
                // Only public static fields of the API class are searched, and the loop stops at
                // the first field named AA_PORT_NOT_FREE.
                FieldInfo[] fields = this.apiType.GetFields(BindingFlags.Static | BindingFlags.Public);
                foreach (FieldInfo field in fields)
                {
                    if (String.Compare(aa_port_not_free_member_name, field.Name) == 0)
                    {
                        // Unboxing needs the field to be exactly UInt16; any other type throws,
                        // and init then fails and clears the types.
                        this._aa_port_not_free = (UInt16) field.GetValue(null);
                        break;
                    }
                }
            }
            catch
            {
                this.assembly = null;
                this.apiType = null;
                this.configType = null;
                this.bitorderType = null;
                return false;
            }
            return true;

        }

        public UInt16 AA_PORT_NOT_FREE
        {
            get
            {
                return _aa_port_not_free;
            }
        }

        /// <summary>
        /// GetMethod throws if the name is missing or overloaded, and a wrong argument type or a
        /// non-Int32 return also throws. In every such case the result is -1, which looks the same
        /// as a -1 status returned by the library itself.
        /// </summary>
        public Int32 aa_open(Object param1)
        {
            Int32 result = 0;
            try
            {
                // Invoke gets null as its target because the API methods are static.
                result = (Int32) apiType.GetMethod(aa_open_function_name).Invoke(null, new Object[] { param1 });
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        public Int32 aa_close(Object param1)
        {
            Int32 result = 0;
            try
            {
                result = (Int32)apiType.GetMethod(aa_close_function_name).Invoke(null, new Object[] { param1 });
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        public Int32 aa_configure(Object param1, Object param2)
        {
            Int32 result = 0;
            try
            {
                result = (Int32)apiType.GetMethod(aa_configure_function_name).Invoke(null, new Object[] { param1, param2 });
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        public Int32 aa_spi_configure(Object param1, Object param2, Object param3, Object param4)
        {
            Int32 result = 0;
            try
            {
                // The four arguments are passed in the order the library method declares them.
                result = (Int32)apiType.GetMethod(aa_spi_configure_function_name).Invoke(null, new Object[] { param1, param2, param3, param4 });
            }
            catch (Exception)
            {
                result = -1;
            }
        return result;
        }

        public Int32 aa_spi_bitrate(Object param1, Object param2)
        {
            Int32 result = 0;
            try
            {
                result = (Int32)apiType.GetMethod(aa_spi_bitrate_function_name).Invoke(null, new Object[] { param1, param2 });
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        public Int32 aa_target_power(Object param1, Object param2)
        {
            Int32 result = 0;
            try
            {
                result = (Int32)apiType.GetMethod(aa_target_power_function_name).Invoke(null, new Object[] { param1, param2 });
            }
            catch (Exception)
            {
                result = -1;
            }
        return result;
        }

        public Int32 aa_find_devices_ext(Object param1, Object param2, Object param3, Object param4)
        {
            Int32 result = 0;
            try
            {
                // The argument array is built inline, so only changes made inside the passed
                // objects, such as array contents, can reach the caller.
                result = (Int32)apiType.GetMethod(aa_find_devices_ext_function_name).Invoke(null, new Object[] { param1, param2, param3, param4 });
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        public Int32 aa_spi_write(Object param1, Object param2, Object param3, Object param4, Object param5)
        {
            Int32 result = 0;
            try
            {
                // Takes five arguments, passed unchanged in the order given.
                result = (Int32)apiType.GetMethod(aa_spi_write_function_name).Invoke(null, new Object[] { param1, param2, param3, param4, param5 });
            }
            catch (Exception)
            {
                result = -1;
            }
        return result;
        }

        /// <summary>
        /// Reads an AardvarkConfig member by name. An unknown name makes GetField return null, the
        /// next line throws, and the result is 0, the same as a member whose value is 0. The value
        /// is unboxed straight to Int32, so the enum's underlying type must be int.
        /// </summary>
        public Int32 getConfigEnumField(String field)
        {
            try
            {
                FieldInfo fi = this.configType.GetField(field);
                return (Int32) fi.GetValue(this.configType);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Works the same way as getConfigEnumField, but reads AardvarkSpiBitorder members.
        /// </summary>
        public Int32 getBitorderEnumField(String field)
        {
            try
            {
                FieldInfo fi = this.bitorderType.GetField(field);
                return (Int32)fi.GetValue(this.bitorderType);
            }
            catch (Exception)
            {
                return 0;
            }
        }

       /// <summary>
       /// Returns null if init has not loaded the API type or if that type cannot be instantiated.
       /// </summary>
       public Object baseClass()
        {
            try
            {
                return Activator.CreateInstance(this.apiType);
            }
            catch (Exception exception)
            {
                return null;
            }
        }
    }
}
