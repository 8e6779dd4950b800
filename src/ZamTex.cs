/*
 * Swaps the main textures on materials 0 to 23 between the texLeto, texOsen and texZima arrays and
 * changes the shaders of nine of them. Start reads the stored pogodaR value once. A value of 1
 * updates only materials 18 to 21, and 2 applies the full texZima set with Diffuse shaders. Any
 * other value, including 0 for a missing key, leaves the materials unchanged. The public regim
 * methods set up the same looks on demand, and each one rewrites all 24 textures and all nine
 * shader slots.
 */
using UnityEngine;

public class ZamTex : MonoBehaviour {
    /// <summary>
    /// Indexes reach 23 in texLeto and texZima and 2 in texOsen, so these arrays need at least 24,
    /// 24 and 3 entries.
    /// </summary>
    public Texture[] texLeto, texOsen, texZima;
    /// <summary>
    /// Needs at least 24 entries; each regim method writes every index from 0 to 23.
    /// </summary>
    public Material[] materials;
    /// <summary>
    /// Holds the value read in Start; the regim methods neither read nor change it.
    /// </summary>
    public int pog;

    void Start() {
        pog = PlayerPrefs.GetInt("pogodaR");
        // Only materials 18 to 21 change in this branch; the textures on the other materials and
        // all shaders stay as they were.
        if (pog == 1) {
            materials[18].SetTexture("_MainTex", texOsen[0]);
            materials[19].SetTexture("_MainTex", texOsen[1]);
            materials[20].SetTexture("_MainTex", texOsen[2]);
            // Material 21 takes the texZima entry here, as it does in regim1 and regim2.
            materials[21].SetTexture("_MainTex", texZima[21]);
        }
        if (pog == 2) {

            materials[0].SetTexture("_MainTex", texZima[0]);
            materials[1].SetTexture("_MainTex", texZima[1]);
            materials[2].SetTexture("_MainTex", texZima[2]);
            materials[3].SetTexture("_MainTex", texZima[3]);
            materials[4].SetTexture("_MainTex", texZima[4]);
            materials[5].SetTexture("_MainTex", texZima[5]);
            materials[6].SetTexture("_MainTex", texZima[6]);
            materials[7].SetTexture("_MainTex", texZima[7]);
            materials[8].SetTexture("_MainTex", texZima[8]);
            materials[9].SetTexture("_MainTex", texZima[9]);
            materials[10].SetTexture("_MainTex", texZima[10]);
            materials[11].SetTexture("_MainTex", texZima[11]);
            materials[12].SetTexture("_MainTex", texZima[12]);
            materials[13].SetTexture("_MainTex", texZima[13]);
            materials[14].SetTexture("_MainTex", texZima[14]);
            materials[15].SetTexture("_MainTex", texZima[15]);
            materials[16].SetTexture("_MainTex", texZima[16]);
            materials[17].SetTexture("_MainTex", texZima[17]);
            materials[18].SetTexture("_MainTex", texZima[18]);
            materials[19].SetTexture("_MainTex", texZima[19]);
            materials[20].SetTexture("_MainTex", texZima[20]);
            materials[21].SetTexture("_MainTex", texZima[21]);
            materials[22].SetTexture("_MainTex", texZima[22]);
            materials[23].SetTexture("_MainTex", texZima[23]);

            // Materials 2, 3, 4, 5, 6, 7, 11, 15 and 16 are the only ones whose shader this class
            // changes, and every shader step in it sets these same nine.
            materials[2].shader = Shader.Find("Diffuse");
            materials[4].shader = Shader.Find("Diffuse");
            materials[5].shader = Shader.Find("Diffuse");
            materials[15].shader = Shader.Find("Diffuse");
            materials[16].shader = Shader.Find("Diffuse");
            materials[3].shader = Shader.Find("Diffuse");
            materials[6].shader = Shader.Find("Diffuse");
            materials[7].shader = Shader.Find("Diffuse");
            materials[11].shader = Shader.Find("Diffuse");
        }    }

    /// <summary>
    /// Puts texLeto[i] on every material i from 0 to 23. It also sets Diffuse Detail on 2, 4, 5 and
    /// 15, Standard on 16, and Diffuse on 3, 6, 7 and 11.
    /// </summary>
    public void regim0() {

        materials[0].SetTexture("_MainTex", texLeto[0]);
        materials[1].SetTexture("_MainTex", texLeto[1]);
        materials[2].SetTexture("_MainTex", texLeto[2]);
        materials[3].SetTexture("_MainTex", texLeto[3]);
        materials[4].SetTexture("_MainTex", texLeto[4]);
        materials[5].SetTexture("_MainTex", texLeto[5]);
        materials[6].SetTexture("_MainTex", texLeto[6]);
        materials[7].SetTexture("_MainTex", texLeto[7]);
        materials[8].SetTexture("_MainTex", texLeto[8]);
        materials[9].SetTexture("_MainTex", texLeto[9]);
        materials[10].SetTexture("_MainTex", texLeto[10]);
        materials[11].SetTexture("_MainTex", texLeto[11]);
        materials[12].SetTexture("_MainTex", texLeto[12]);
        materials[13].SetTexture("_MainTex", texLeto[13]);
        materials[14].SetTexture("_MainTex", texLeto[14]);
        materials[15].SetTexture("_MainTex", texLeto[15]);
        materials[16].SetTexture("_MainTex", texLeto[16]);
        materials[17].SetTexture("_MainTex", texLeto[17]);
        materials[18].SetTexture("_MainTex", texLeto[18]);
        materials[19].SetTexture("_MainTex", texLeto[19]);
        materials[20].SetTexture("_MainTex", texLeto[20]);
        materials[21].SetTexture("_MainTex", texLeto[21]);
        materials[22].SetTexture("_MainTex", texLeto[22]);
        materials[23].SetTexture("_MainTex", texLeto[23]);

        // All nine shader slots are reassigned, so switching here from regim1 or regim2 replaces
        // every shader those methods set.
        materials[2].shader = Shader.Find("Diffuse Detail");
        materials[4].shader = Shader.Find("Diffuse Detail");
        materials[5].shader = Shader.Find("Diffuse Detail");
        materials[15].shader = Shader.Find("Diffuse Detail");
        materials[16].shader = Shader.Find("Standard");
        materials[3].shader = Shader.Find("Diffuse");
        materials[6].shader = Shader.Find("Diffuse");
        materials[7].shader = Shader.Find("Diffuse");
        materials[11].shader = Shader.Find("Diffuse");

    }


    /// <summary>
    /// Matches regim0 except in two ways. Materials 18 to 20 take texOsen[0] to texOsen[2] and
    /// material 21 takes texZima[21]. Materials 3, 6, 7 and 11 use Standard (Specular setup)
    /// instead of Diffuse.
    /// </summary>
    public void regim1() {

        materials[0].SetTexture("_MainTex", texLeto[0]);
        materials[1].SetTexture("_MainTex", texLeto[1]);
        materials[2].SetTexture("_MainTex", texLeto[2]);
        materials[3].SetTexture("_MainTex", texLeto[3]);
        materials[4].SetTexture("_MainTex", texLeto[4]);
        materials[5].SetTexture("_MainTex", texLeto[5]);
        materials[6].SetTexture("_MainTex", texLeto[6]);
        materials[7].SetTexture("_MainTex", texLeto[7]);
        materials[8].SetTexture("_MainTex", texLeto[8]);
        materials[9].SetTexture("_MainTex", texLeto[9]);
        materials[10].SetTexture("_MainTex", texLeto[10]);
        materials[11].SetTexture("_MainTex", texLeto[11]);
        materials[12].SetTexture("_MainTex", texLeto[12]);
        materials[13].SetTexture("_MainTex", texLeto[13]);
        materials[14].SetTexture("_MainTex", texLeto[14]);
        materials[15].SetTexture("_MainTex", texLeto[15]);
        materials[16].SetTexture("_MainTex", texLeto[16]);
        materials[17].SetTexture("_MainTex", texLeto[17]);
        // Unlike the Start branch for 1, this method also resets materials 0 to 17, 22 and 23 to
        // texLeto, so the result is the same whatever was applied before.
        materials[18].SetTexture("_MainTex", texOsen[0]);
        materials[19].SetTexture("_MainTex", texOsen[1]);
        materials[20].SetTexture("_MainTex", texOsen[2]);
        materials[21].SetTexture("_MainTex", texZima[21]);
        materials[22].SetTexture("_MainTex", texLeto[22]);
        materials[23].SetTexture("_MainTex", texLeto[23]);

        materials[2].shader = Shader.Find("Diffuse Detail");
        materials[4].shader = Shader.Find("Diffuse Detail");
        materials[5].shader = Shader.Find("Diffuse Detail");
        materials[15].shader = Shader.Find("Diffuse Detail");
        materials[16].shader = Shader.Find("Standard");
        // These four are the only materials that get the specular Standard variant in this class.
        materials[3].shader = Shader.Find("Standard (Specular setup)");
        materials[6].shader = Shader.Find("Standard (Specular setup)");
        materials[7].shader = Shader.Find("Standard (Specular setup)");
        materials[11].shader = Shader.Find("Standard (Specular setup)");

    }

    /// <summary>
    /// Same result as the Start branch for 2: texZima[i] on each material i and Diffuse on all nine
    /// shader slots. That includes 16, which regim0 and regim1 set to Standard.
    /// </summary>
    public void regim2() {

        materials[0].SetTexture("_MainTex", texZima[0]);
        materials[1].SetTexture("_MainTex", texZima[1]);
        materials[2].SetTexture("_MainTex", texZima[2]);
        materials[3].SetTexture("_MainTex", texZima[3]);
        materials[4].SetTexture("_MainTex", texZima[4]);
        materials[5].SetTexture("_MainTex", texZima[5]);
        materials[6].SetTexture("_MainTex", texZima[6]);
        materials[7].SetTexture("_MainTex", texZima[7]);
        materials[8].SetTexture("_MainTex", texZima[8]);
        materials[9].SetTexture("_MainTex", texZima[9]);
        materials[10].SetTexture("_MainTex", texZima[10]);
        materials[11].SetTexture("_MainTex", texZima[11]);
        materials[12].SetTexture("_MainTex", texZima[12]);
        materials[13].SetTexture("_MainTex", texZima[13]);
        materials[14].SetTexture("_MainTex", texZima[14]);
        materials[15].SetTexture("_MainTex", texZima[15]);
        materials[16].SetTexture("_MainTex", texZima[16]);
        materials[17].SetTexture("_MainTex", texZima[17]);
        materials[18].SetTexture("_MainTex", texZima[18]);
        materials[19].SetTexture("_MainTex", texZima[19]);
        materials[20].SetTexture("_MainTex", texZima[20]);
        materials[21].SetTexture("_MainTex", texZima[21]);
        materials[22].SetTexture("_MainTex", texZima[22]);
        materials[23].SetTexture("_MainTex", texZima[23]);

        materials[2].shader = Shader.Find("Diffuse");
        materials[4].shader = Shader.Find("Diffuse");
        materials[5].shader = Shader.Find("Diffuse");
        materials[15].shader = Shader.Find("Diffuse");
        materials[16].shader = Shader.Find("Diffuse");
        materials[3].shader = Shader.Find("Diffuse");
        materials[6].shader = Shader.Find("Diffuse");
        materials[7].shader = Shader.Find("Diffuse");
        materials[11].shader = Shader.Find("Diffuse");

    }

    /// <summary>
    /// Empty; textures and shaders change only in Start or when a regim method is called.
    /// </summary>
    void Update() {


    }
}
