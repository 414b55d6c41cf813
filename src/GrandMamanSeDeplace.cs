using UnityEngine;

/// <summary>
/// Chases the child while the rebellion is on and he can move, and picks a walk animation from
/// where he stands relative to her.
/// </summary>
public class GrandMamanSeDeplace : MonoBehaviour
{
	//Vitesse de déplacement de la grand maman
	public float vitesse;
	//Cible à atteindre
	private Transform cible;
    //Garçon
	public GameObject joueur;
	// Start is called before the first frame update
	void Start()
	{
        //Attendre la rebellion
		GetComponent<Animator>().SetBool("Bas", false);
		// All direction flags start false so she stands idle until the rebellion.
		GetComponent<Animator>().SetBool("Haut", false);
		GetComponent<Animator>().SetBool("Gauche", false);
		GetComponent<Animator>().SetBool("Droit", false);

		//Cibler l'enfant
		cible = joueur.GetComponent<Transform>();

	}

	// Update
	void Update()
	{
        //Poursuite de l'enfant pendant la rébellion
		if ((DeplacementEnfant.premiereRebellion) && (DeplacementEnfant1.deplacementPossible))
		{
			//Déplacement
			transform.position = Vector2.MoveTowards(transform.position, cible.position, vitesse * Time.deltaTime);
			
			// MoveTowards above never overshoots the child; at vitesse 3 and 60 fps each step is
			// 0.05 units.
			GetComponent<Animator>().SetBool("DeplacementImpossible", false);

            //L'enfant est à peu près à la même hauteur : animation horizontale
            if ((this.gameObject.transform.position.y - cible.transform.position.y > -2.5) && (this.gameObject.transform.position.y - cible.transform.position.y < 2.5))
			{
				// Reset des autres animations
				GetComponent<Animator>().SetBool("Bas", false);
				// A vertical gap under 2.5 either way counts as the same row, so 2 units below
				// still plays Gauche or Droit.
				GetComponent<Animator>().SetBool("Haut", false);
				//Si l'enfant est à droite
				if (this.gameObject.transform.position.x < cible.transform.position.x)
				{
					//Sprites changent(Boucles d'animation) si maman se rapproche du garçon. Droit true et Gauche false sinon maman répète animation gauche quand a traversé
					GetComponent<Animator>().SetBool("Gauche", false);
					GetComponent<Animator>().SetBool("Droit", true);
				}
				else
				{
					// Changement des boucles d'animation selons la nouvelle position de maman
					// Si l'enfant est à gauche
					GetComponent<Animator>().SetBool("Droit", false);
					// Equal x also lands here, so she faces left.
					GetComponent<Animator>().SetBool("Gauche", true);
				}
			}
			else
			{
                //Pas d'animation horizontale
				GetComponent<Animator>().SetBool("Gauche", false);
				GetComponent<Animator>().SetBool("Droit", false);
                //En dessous du joueur je charge l'animation
				if (this.gameObject.transform.position.y < cible.transform.position.y)
				{
					GetComponent<Animator>().SetBool("Bas", false);
					GetComponent<Animator>().SetBool("Haut", true);
				}
				else
				{
                    //Au dessus du joueur je charge l'animation
					GetComponent<Animator>().SetBool("Haut", false);
					GetComponent<Animator>().SetBool("Bas", true);
				}

			}
		}
		//Maman en pause
		else if (DeplacementEnfant1.deplacementPossible == false)
		{
			// When the child is blocked she freezes too.
			GetComponent<Animator>().SetBool("DeplacementImpossible", true);
			GetComponent<Animator>().SetBool("Bas", false);
			GetComponent<Animator>().SetBool("Haut", false);
			GetComponent<Animator>().SetBool("Gauche", false);
			GetComponent<Animator>().SetBool("Droit", false);
		}
	}

    //Collider 
	private void OnCollisionStay2D(Collision2D collision)
	{
        //Si quelque chose dans le cople
		if (collision.gameObject)
		{
			print(collision.gameObject);
			// Touching anything sets speed 6 and any contact ending sets 3, replacing the
			// Inspector value after her first collision.
			vitesse = 6;
		}
	}
	private void OnCollisionExit2D(Collision2D collisionB)
	{
        //Si plus de collision
		if (collisionB.gameObject)
		{
			vitesse = 3;
		}
	}
}
