<?xml version="1.0" encoding="utf-8"?>
<!-- Pelvavel tool data (the MidaNiaTool rows the PelvavelToolFileReader made from ToolData.dad and
     ToolFile.dad) to MidaNia 0.5 XML without namespaces: each Tool row with its columns, whatever
     namespace they came in. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" />
  <xsl:template match="/">
    <MidaNia>
      <xsl:for-each select="*/*[local-name() = 'Tool']">
        <Tool>
          <xsl:for-each select="*">
            <xsl:element name="{local-name()}">
              <xsl:value-of select="." />
            </xsl:element>
          </xsl:for-each>
        </Tool>
      </xsl:for-each>
    </MidaNia>
  </xsl:template>
</xsl:stylesheet>
