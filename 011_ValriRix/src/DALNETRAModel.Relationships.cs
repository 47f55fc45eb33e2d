using System.Data.Objects.DataClasses;
using System.Data.Metadata.Edm;

// The entity classes of this assembly carry the DALNETRAModel conceptual model (see WMTEntities.csdl):
// EF4 reads them only from an assembly marked with EdmSchema, and reads the relationships their
// navigation properties name from these assembly-level attributes. Each foreign key is exposed as a
// scalar property on the dependent entity, hence the foreign-key associations (last argument true).
[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("DALNETRAModel", "FK__TS_BLOCK___BA_RU__0D44F85C", "TS_BLOCK_RULE", RelationshipMultiplicity.One, typeof(ValriRix.TS_BLOCK_RULE), "TS_BLOCK_ASSIGNMENT", RelationshipMultiplicity.Many, typeof(ValriRix.TS_BLOCK_ASSIGNMENT), true)]
[assembly: EdmRelationshipAttribute("DALNETRAModel", "FK__TS_BLOCK___BTM_R__078C1F06", "TS_BLOCK_RULE", RelationshipMultiplicity.One, typeof(ValriRix.TS_BLOCK_RULE), "TS_BLOCK_TOOL_MATCH", RelationshipMultiplicity.Many, typeof(ValriRix.TS_BLOCK_TOOL_MATCH), true)]
[assembly: EdmRelationshipAttribute("DALNETRAModel", "FK__TS_HOLDER__HA_RU__690797E6", "TS_HOLDER_RULE", RelationshipMultiplicity.One, typeof(ValriRix.TS_HOLDER_RULE), "TS_HOLDER_ASSIGNMENT", RelationshipMultiplicity.Many, typeof(ValriRix.TS_HOLDER_ASSIGNMENT), true)]
[assembly: EdmRelationshipAttribute("DALNETRAModel", "FK__TS_HOLDER__HTM_R__634EBE90", "TS_HOLDER_RULE", RelationshipMultiplicity.One, typeof(ValriRix.TS_HOLDER_RULE), "TS_HOLDER_TOOL_MATCH", RelationshipMultiplicity.Many, typeof(ValriRix.TS_HOLDER_TOOL_MATCH), true)]
[assembly: EdmRelationshipAttribute("DALNETRAModel", "FK__TS_JOB__JOB_PARE__40C49C62", "TS_JOB", RelationshipMultiplicity.ZeroOrOne, typeof(ValriRix.TS_JOB), "TS_JOB1", RelationshipMultiplicity.Many, typeof(ValriRix.TS_JOB), true)]
[assembly: EdmRelationshipAttribute("DALNETRAModel", "FK__TS_FIXTUR__VICEJ__373B3228", "TS_FIXTURES_VICES", RelationshipMultiplicity.One, typeof(ValriRix.TS_FIXTURES_VICES), "TS_FIXTURES_VICES_JAWS", RelationshipMultiplicity.Many, typeof(ValriRix.TS_FIXTURES_VICES_JAWS), true)]
[assembly: EdmRelationshipAttribute("DALNETRAModel", "FK__TS_MOUNTI__MNT_T__18EBB532", "TS_TOOL", RelationshipMultiplicity.ZeroOrOne, typeof(ValriRix.TS_TOOL), "TS_MOUNTING", RelationshipMultiplicity.Many, typeof(ValriRix.TS_MOUNTING), true)]
[assembly: EdmRelationshipAttribute("DALNETRAModel", "FK__TS_STOCKS__STOCK__19AACF41", "TS_MATERIAL", RelationshipMultiplicity.One, typeof(ValriRix.TS_MATERIAL), "TS_STOCKS", RelationshipMultiplicity.Many, typeof(ValriRix.TS_STOCKS), true)]
