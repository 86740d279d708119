/*
 * Checks by reflection the interop assembly that holds EIDlibClass. It must contain seven imported
 * classes whose names end in Class. Each such class must give every method of its interface
 * I<name> the same DispId as the interface method it implements. The interface <name> must name
 * that class in its CoClass attribute.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using EIDLIBCTRLLib;
using Xunit;

namespace BackEnd.Tests
{
    public class InteropTests
    {
        static int DispIdOf(MethodInfo method)
        {
            return method.GetCustomAttribute<DispIdAttribute>().Value;
        }

        [Fact]
        public void EachClassKeepsItsInterfaceDispIdsAndEachCoclassInterfaceNamesItsClass()
        {
            Assembly interop = typeof(EIDlibClass).Assembly;
            Type[] classes = interop.GetTypes().Where(t => t.IsClass && t.IsImport && t.Name.EndsWith("Class")).ToArray();
            Assert.Equal(7, classes.Length);
            foreach (Type coclassClass in classes)
            {
                // EIDlibClass gives EIDlib, so the interface looked up is EIDLIBCTRLLib.IEIDlib;
                // GetType with true throws when a name has no type.
                string name = coclassClass.Name.Substring(0, coclassClass.Name.Length - "Class".Length);
                InterfaceMapping map = coclassClass.GetInterfaceMap(interop.GetType("EIDLIBCTRLLib.I" + name, true));
                for (int i = 0; i < map.InterfaceMethods.Length; i++)
                    Assert.True(DispIdOf(map.InterfaceMethods[i]) == DispIdOf(map.TargetMethods[i]), coclassClass.Name + "." + map.TargetMethods[i].Name);

                Type coclassInterface = interop.GetType("EIDLIBCTRLLib." + name, true);
                Assert.Equal(coclassClass, coclassInterface.GetCustomAttribute<CoClassAttribute>().CoClass);
            }
        }
    }
}
