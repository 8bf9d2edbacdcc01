/*
 * Builds a fixed table from Guid keys to catalogue name strings once, in the constructor, and
 * answers lookups from it through GetName. The table is a Hashtable, so a lookup matches by Guid
 * equality, and an id absent from the table gives null rather than an exception.
 */
using System;
using System.Collections;

namespace HotExchager_Solver
{
    /// <summary>
    /// Turns the model id of a questionnaire (column UsePTOSize) into the name of that model in
    /// the solver's catalogue, one id a model. The ids are this program's own: a questionnaire
    /// names its model with one of them.
    /// </summary>
    public class GUIDs_PTO_Manager
    {
        /// <summary>
        /// Keys are boxed Guid values and values are strings. Hashtable.Add throws on a repeated
        /// key, so a Guid listed twice would make the constructor throw instead of silently
        /// replacing a name.
        /// </summary>
        private Hashtable m_names = new Hashtable();

        /// <summary>
        /// Each new manager rebuilds the whole table of 33 entries. Only the ids must be distinct;
        /// the names are not checked for repeats.
        /// </summary>
        public GUIDs_PTO_Manager()
        {
            // Adding a model takes one more Add line with a new Guid and its catalogue name. The
            // Guid text must be in a form the Guid constructor parses, or construction fails with
            // FormatException.
            m_names.Add(new Guid("2ea01c05-12fd-4859-99f3-3ab4fe711005"), "HH-04");
            m_names.Add(new Guid("1a4355c4-ec6a-4c15-aed5-ff76de13e56f"), "HH-08");
            m_names.Add(new Guid("e47693cc-5901-44dd-a195-575816c5cd62"), "HH-07");
            m_names.Add(new Guid("bdb45a77-245f-4a71-8820-33abae86b511"), "HH-14");
            m_names.Add(new Guid("3b320f90-215b-44c8-9f0b-bff466dd5990"), "HH-20");
            m_names.Add(new Guid("800ee619-37b4-4e6e-af12-c523271ff3a9"), "HH-21");
            m_names.Add(new Guid("65bb75fb-57be-404a-895c-41e70b06e0be"), "HH-22");
            m_names.Add(new Guid("482929c6-08b7-443c-9461-8cb24d4c0b10"), "HH-47");
            m_names.Add(new Guid("b7893fbb-139b-4580-944c-86c0f7fd19a2"), "HH-41");
            m_names.Add(new Guid("4a348ef3-51aa-4448-9f62-6e0cdfd1390f"), "HH-42");
            m_names.Add(new Guid("11502f57-0c9b-4194-be47-70135465ef75"), "HH-62");
            m_names.Add(new Guid("ba6e70c7-7ee5-4b22-b096-1385d4d188b0"), "HH-43");
            m_names.Add(new Guid("f549c16e-0909-489c-a7c7-f1c5fdbd1d55"), "HH-65");
            m_names.Add(new Guid("a218fbf8-3044-4c12-a076-a15a6a4336a2"), "SL23");
            m_names.Add(new Guid("231890c5-be71-42ab-831a-579b302ad8ab"), "SL32");
            m_names.Add(new Guid("1d04b039-e866-45e3-82bf-34dc9db6f18a"), "SL34");
            m_names.Add(new Guid("7011dede-fa5c-4c9d-94ab-2fe4e5e535fe"), "SL70");
            m_names.Add(new Guid("6e9a5403-3571-4529-8d2d-822fc6939b41"), "SL140");
            m_names.Add(new Guid("10e177a8-4d40-4832-98c3-1333268842de"), "SL333");
            m_names.Add(new Guid("1ceda7bc-8f91-4040-8815-acaa90a9a659"), "HH-110");
            m_names.Add(new Guid("39db3bcc-41d4-4162-b99b-0ccf16c605a2"), "HH-113");
            m_names.Add(new Guid("f5934f74-43f6-4f6e-a5ba-4696d5ce5dc9"), "HH-81");
            m_names.Add(new Guid("1a76c4d7-56bd-485b-b260-ce50ed2b1713"), "HH-121");
            m_names.Add(new Guid("c706d8b9-31cb-4bd3-8074-9d14892ff7c0"), "HH-188");
            m_names.Add(new Guid("3e3ea9b1-34d9-48ee-90f6-9230bddeb125"), "HH-251");
            m_names.Add(new Guid("71a99e76-8cf3-4c41-a5de-09850a0d8abc"), "HH-145");
            m_names.Add(new Guid("be954c42-ae9b-48d4-a9a4-842dc34421e1"), "HH-210");
            m_names.Add(new Guid("e924b037-8237-4627-937f-31a4fba5f338"), "HH-201");
            m_names.Add(new Guid("6fc40ba5-2a03-4def-a3e7-438ca036d742"), "HH-86");
            m_names.Add(new Guid("e23fd229-e8af-4721-9ff8-28c148d1344c"), "HH-130");
            m_names.Add(new Guid("ca94556f-0303-4540-b3b1-812413c421ac"), "HH-100");
            m_names.Add(new Guid("d0a53810-3166-49fa-a95f-977f80db5bdc"), "HH-152");
            m_names.Add(new Guid("d2594a4d-ad45-4103-93f9-870fc5a6e4fd"), "HH-220");
        }

        /// <summary>
        /// The catalogue name of the model, or null for an unknown id.
        /// </summary>
        public string GetName(Guid id)
        {
            // The Hashtable indexer returns null for a missing key, and casting null to string
            // succeeds, so an unknown id yields null without throwing.
            return (string)m_names[id];
        }
    }
}
